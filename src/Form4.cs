/*
 * Lets the user pick one entry from a fixed list of max-upgrade bonus codes and passes it back as
 * a byte to the open Form1. On load, the byte read from Form1.SendGmjl is turned into a list
 * index. On clicking the button, the selected index is turned back into a byte and written to
 * Form1.SendGmjl, then three Form1 methods run before the form closes. Both conversions depend on
 * the list order, where each item's hex prefix equals its byte value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;

namespace SRW_Z2_SAISEI
{
    /// <summary>
    /// 改满奖励设定
    /// </summary>
    public class Form4 : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Item order defines the index-to-byte mapping in loadform1gmjl and sendform1gmjl, so
        /// inserting or reordering items changes which value is read and saved.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// 改满奖励数据
        /// </summary>
        byte gmjl2;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Items.AddRange(new object[] {
            "0000:----------",
            "003F:移動力+2",
            "0063:修理によるHP回復量が2.0倍になる",
            "008D:全ての武器の攻撃力+300",
            "0098:月がある場合「ザンボット・ムーン・アタック」が必ずクリティカル",
            "0099:運動性＋50",
            "009A:「トライダー・バード・アタック」の攻撃力+300、射程+2",
            "009B:補給を受けたパイロットの気力低下がなくなる",
            "009C:「海陸空」の機体地形適応が「S」になる",
            "009D:特殊能力「亜空間突入」が気力制限なしで使用可能になる",
            "009E:全ての武器に「バリア貫通」が付加される",
            "009F:装甲値+400、運動性+30、照準値+30",
            "00A0:特殊能力「六神合体」が気力制限なしで使用可能になる",
            "00A1:移動力+1「トリプル・レーザー」の攻撃力+500",
            "00A2:「ウォーカーギャリア・フルパワー」の攻撃力+400、射程+1",
            "00A3:「ザブングル・フルパワー」の攻撃力+400、射程+1",
            "00A4:移動力+1、全ての武器のCRT+30",
            "00A5:移動力+1",
            "00A6:装甲値+300、運動性+20",
            "00A7:装甲値+300、運動性+20、照準値+20",
            "00A8:移動力+1全ての武器の攻撃力+300",
            "00A9:「ビームサーベル(ハイパー)」の攻撃力+400、CRT+30",
            "00AA:「メガ・バズーカ・ランチャー」の攻撃力+400",
            "00AB:特殊能力「補給装置」を得る",
            "00AC:「フィン・ファンネル」の攻撃力＋400、射程＋1、弾数＋4",
            "00AD:「バスターライフル(MAP兵器)」の弾数+2",
            "00AE:全ての武器の命中+30、CRT+30",
            "00AF:全ての武器の弾数が1.5倍になる",
            "00B0:装甲値+300",
            "00B1:「ドラゴンハング」の射程+2",
            "00B2:特殊能力「ゼロシステム」の強化",
            "00B3:装甲値+300特殊能力「補給装置」を得る",
            "00B4:装甲値+200、運動性+20、照準値+20",
            "00B5:最大EN+150",
            "00B6:移動力+1、空の地形適応(機体、武器両方)が「S」になる",
            "00B7:マップ兵器及び射程1以外の全ての武器の射程+1",
            "00B8:最大HP+500、装甲値+200、運動性+20、照準値+20",
            "00B9:最大EN+100、特殊能力「EN回復（大）」",
            "00BA:「IFバンカー」の攻撃力+400、射程+1、CRT+20",
            "00BB:全ての合体攻撃武器の攻撃力+400",
            "00BC:「エクスカリバー」の攻撃力+500、「バリア貫通」が付加される",
            "00BD:機体搭載時の回復量が100%になる",
            "00BE:格闘武器の攻撃力+400",
            "00BF:全ての武器が移動後、使用可能になる",
            "00C0:最大HP+1000",
            "00C1:マップ兵器及び射程1以外の全ての武器の射程+2",
            "00C2:移動力+1、全ての武器が移動後、使用可能になる",
            "00C3:最大HP+1000、最大EN+100",
            "00C4:移動力+1、最大EN+200",
            "00C5:特殊能力「ジャミング機能」の範囲+1",
            "00C6:最大EN+100、移動力+1",
            "00C7:運動性+30",
            "00C8:移動力+2、運動性+40",
            "00C9:移動力+1、マップ兵器及び射程1以外の全ての武器の射程+1",
            "00CA:全ての武器の攻撃力+400",
            "00CB:「スナイパーライフル(精密射撃)」の攻撃力+500、射程+2",
            "00CC:特殊能力「ジャミング機能」の範囲+2",
            "00CD:全ての武器の攻撃力+200、CRT+30",
            "00CE:全ての武器の攻撃力+400、CRT+30",
            "00CF:最大HP+500、装甲値+400",
            "00D0:「ピクシーフォーメーションアタック」の攻撃力+400、CRT+30",
            "00D1:移動力+2、全ての武器の弾数が1.5倍になる",
            "00D2:全ての武器の攻撃力+300、CRT+30",
            "00D3:移動後に「変形」可能",
            "00D4:自軍フェイズ開始時に、隣接する味方ユニットのEN50回復",
            "00D5:武器の地形適応が全て「S」になる",
            "00D6:移動力+1運動性+40",
            "00D7:特殊能力「EN回復(小)」が「EN回復(中)に変更」",
            "00D8:特殊能力「修理装置」の範囲+2",
            "00D9:特殊能力「補給装置」の範囲+1",
            "00DA:対フラクタル・ノット兵器の弾数+1",
            "00DB:防御時、被ダメージ0.3倍",
            "00DC:特殊能力「オーバースキル」の強化",
            "00DD:移動力+1、運動性+30",
            "00DE:移動力+1、最大HP+1000、装甲値+500",
            "00DF:自軍フェイズ開始時、自分及び隣接する味方機体のEN10%回復",
            "00E0:最大HP＋500,最大EN＋100",
            "00E1:特殊能力「HP回復(中)」を得る",
            "00E2:全ての射撃武器の攻撃力+300",
            "00E3:格闘武器に「バリア貫通」が付加される",
            "00E4:「輻射波動機構」の攻撃力+500",
            "00E5:最大EN＋100",
            "00E6:全ての射撃武器の攻撃力+300、EN＋100",
            "00E7:「廻転刃刀」の攻撃力+300",
            "00E8:移動力+2、装甲値+500",
            "00E9:「MVS二刀流」の攻撃力+500",
            "00EA:全ての武器の射程+1",
            "00EB:マップ兵器及び射程1以外の全ての射撃武器の射程+2",
            "00EC:特殊能力「分身」を得る",
            "00ED:「ハドロン重砲」の攻撃力+500",
            "00EE:移動力+1、最大EN+150",
            "00EF:装甲値+300、格闘武器に「バリア貫通」が付加される",
            "00F0:照準値+20、射撃武器に「バリア貫通」が付加される",
            "00F1:最大HP+1000、装甲値+400",
            "00F2:「突撃」の攻撃力+500",
            "00F3:「ビットレーザー」の攻撃力+500",
            "00F4:移動力+1、特殊能力「EN回復(小)」を得る",
            "00F5:「ACPイオタ」の攻撃力+500、射程+1、弾数+2",
            "00F6:HPが0になる攻撃を受けても、移動力+3"});
            this.listBox1.Location = new System.Drawing.Point(21, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(549, 340);
            this.listBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(259, 377);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 32);
            this.button1.TabIndex = 2;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 431);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listBox1);
            this.Name = "Form4";
            this.Text = "改满奖励";
            this.Load += new System.EventHandler(this.Form4_Load);
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// 窗体一的
        /// </summary>
        Form1 frm1 = System.Windows.Forms.Application.OpenForms["Form1"] as Form1;

        /// <summary>
        /// 改满奖励设定
        /// </summary>
        public Form4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载窗体1改满奖励
        /// </summary>
        void loadform1gmjl()
        {
            //接受数据
            gmjl2 = frm1.SendGmjl;
            //选项重置位置
            if (gmjl2 == 0)
            {
                // Value 0 is the placeholder entry at index 0.
                listBox1.SelectedIndex = gmjl2;
            }
            else if (gmjl2 == 63)
            {
                // Codes 63, 99 and 141 lie outside the contiguous run, so each one is mapped to
                // its index explicitly.
                listBox1.SelectedIndex = 1;
            }
            else if (gmjl2 == 99)
            {
                listBox1.SelectedIndex = 2;
            }
            else if (gmjl2 == 141)
            {
                // After this case, any other value is treated as part of the run that starts at
                // 152 (0x98) at index 4. For example, 152 - 148 = 4 and 246 - 148 = 98. Only
                // values that appear in the list give a valid index.
                listBox1.SelectedIndex = 3;
            }
            else
                listBox1.SelectedIndex = gmjl2 - 148;
        }

        /// <summary>
        /// 发送窗体1改满奖励
        /// </summary>
        void sendform1gmjl()
        {
            //发送改满奖励
            if (listBox1.SelectedIndex > 3)
            {
                // This is the inverse of the load mapping: index 4 gives 152, and the last index,
                // 98, gives 246, both within byte range.
                gmjl2 = (byte)(listBox1.SelectedIndex + 148);
            }
            else if (listBox1.SelectedIndex == 1)
            {
                gmjl2 = 63;
            }
            else if (listBox1.SelectedIndex == 2)
            {
                gmjl2 = 99;
            }
            else if (listBox1.SelectedIndex == 3)
            {
                gmjl2 = 141;
            }
            else
                gmjl2 = (byte)listBox1.SelectedIndex;
            // The value is stored here, before button1_Click calls the Form1 methods, so they work
            // with the new value.
            frm1.SendGmjl = gmjl2;
        }

        /// <summary>
        /// 加载时运行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form4_Load(object sender, EventArgs e)
        {
            loadform1gmjl();
        }

        /// <summary>
        /// 点击时运行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            //发送数据
            sendform1gmjl();
            // Save, list reload and combobox update run in that order, after sendform1gmjl has
            // stored the selection.
            frm1.SaveGmjlData();
            frm1.loadgmjllist();
            frm1.SetGmjlCombobox();
            //关闭窗体
            Close();
        }
    }
}
