namespace SRW_Z2_SAISEI
{
	partial class Form1
	{
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.buttonOpen = new System.Windows.Forms.Button();
			this.textBoxPath = new System.Windows.Forms.TextBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.listBoxUnit = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxUnitName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxUnitImage = new System.Windows.Forms.TextBox();
			this.panelUnit = new System.Windows.Forms.Panel();
			this.comboBoxGmjl = new System.Windows.Forms.ImageCombo();
			this.buttonGmjl = new System.Windows.Forms.Button();
			this.comboBoxAce = new System.Windows.Forms.ImageCombo();
			this.buttonAce = new System.Windows.Forms.Button();
			this.buttonSaveUnit = new System.Windows.Forms.Button();
			this.buttonAllUnit4Parts = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.listBoxField = new System.Windows.Forms.ListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxFieldName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxFieldInfo = new System.Windows.Forms.TextBox();
			this.panelField = new System.Windows.Forms.Panel();
			this.buttonSaveField = new System.Windows.Forms.Button();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.panelSystem = new System.Windows.Forms.Panel();
			this.buttonSaveSystem = new System.Windows.Forms.Button();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.panelSPUP = new System.Windows.Forms.Panel();
			this.buttonSaveSPUP = new System.Windows.Forms.Button();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.listBoxGaizao = new System.Windows.Forms.ListBox();
			this.panelGaizao = new System.Windows.Forms.Panel();
			this.buttonSaveGaizao = new System.Windows.Forms.Button();
			this.buttonAllGaizaoMoney1 = new System.Windows.Forms.Button();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.radioButton0 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.panelPSkill = new System.Windows.Forms.Panel();
			this.buttonSavePSkill = new System.Windows.Forms.Button();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.listBoxSkill = new System.Windows.Forms.ListBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxSkillName = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxSkillInfo1 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxSkillInfo2 = new System.Windows.Forms.TextBox();
			this.panelSkill = new System.Windows.Forms.Panel();
			this.buttonSaveSkill = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOpen
			// 
			this.buttonOpen.Location = new System.Drawing.Point(12, 10);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(90, 26);
			this.buttonOpen.TabIndex = 0;
			this.buttonOpen.Text = "打开";
			this.buttonOpen.UseVisualStyleBackColor = true;
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// textBoxPath
			// 
			this.textBoxPath.Location = new System.Drawing.Point(112, 13);
			this.textBoxPath.Name = "textBoxPath";
			this.textBoxPath.ReadOnly = true;
			this.textBoxPath.Size = new System.Drawing.Size(700, 21);
			this.textBoxPath.TabIndex = 1;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "内存文件|*.*";
			this.openFileDialog1.Title = "打开内存文件";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Enabled = false;
			this.tabControl1.Location = new System.Drawing.Point(12, 44);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(960, 580);
			this.tabControl1.TabIndex = 2;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.listBoxUnit);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.textBoxUnitName);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.textBoxUnitImage);
			this.tabPage1.Controls.Add(this.panelUnit);
			this.tabPage1.Controls.Add(this.comboBoxGmjl);
			this.tabPage1.Controls.Add(this.buttonGmjl);
			this.tabPage1.Controls.Add(this.comboBoxAce);
			this.tabPage1.Controls.Add(this.buttonAce);
			this.tabPage1.Controls.Add(this.buttonSaveUnit);
			this.tabPage1.Controls.Add(this.buttonAllUnit4Parts);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(952, 554);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "机体";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// listBoxUnit
			// 
			this.listBoxUnit.FormattingEnabled = true;
			this.listBoxUnit.Location = new System.Drawing.Point(6, 6);
			this.listBoxUnit.Name = "listBoxUnit";
			this.listBoxUnit.Size = new System.Drawing.Size(200, 532);
			this.listBoxUnit.TabIndex = 0;
			this.listBoxUnit.SelectedIndexChanged += new System.EventHandler(this.listBoxUnit_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(220, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 20);
			this.label1.Text = "机体名称";
			// 
			// textBoxUnitName
			// 
			this.textBoxUnitName.Location = new System.Drawing.Point(300, 6);
			this.textBoxUnitName.Name = "textBoxUnitName";
			this.textBoxUnitName.Size = new System.Drawing.Size(220, 21);
			this.textBoxUnitName.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(540, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.Text = "机体图像";
			// 
			// textBoxUnitImage
			// 
			this.textBoxUnitImage.Location = new System.Drawing.Point(620, 6);
			this.textBoxUnitImage.Name = "textBoxUnitImage";
			this.textBoxUnitImage.Size = new System.Drawing.Size(80, 21);
			this.textBoxUnitImage.TabIndex = 2;
			// 
			// panelUnit
			// 
			this.panelUnit.AutoScroll = true;
			this.panelUnit.Location = new System.Drawing.Point(220, 36);
			this.panelUnit.Name = "panelUnit";
			this.panelUnit.Size = new System.Drawing.Size(720, 420);
			this.panelUnit.TabIndex = 3;
			// 
			// comboBoxGmjl
			// 
			this.comboBoxGmjl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGmjl.Location = new System.Drawing.Point(220, 468);
			this.comboBoxGmjl.Name = "comboBoxGmjl";
			this.comboBoxGmjl.Size = new System.Drawing.Size(120, 22);
			this.comboBoxGmjl.TabIndex = 4;
			// 
			// buttonGmjl
			// 
			this.buttonGmjl.Location = new System.Drawing.Point(350, 466);
			this.buttonGmjl.Name = "buttonGmjl";
			this.buttonGmjl.Size = new System.Drawing.Size(90, 26);
			this.buttonGmjl.TabIndex = 5;
			this.buttonGmjl.Text = "改满奖励";
			this.buttonGmjl.UseVisualStyleBackColor = true;
			this.buttonGmjl.Click += new System.EventHandler(this.buttonGmjl_Click);
			// 
			// comboBoxAce
			// 
			this.comboBoxAce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAce.Location = new System.Drawing.Point(460, 468);
			this.comboBoxAce.Name = "comboBoxAce";
			this.comboBoxAce.Size = new System.Drawing.Size(120, 22);
			this.comboBoxAce.TabIndex = 6;
			// 
			// buttonAce
			// 
			this.buttonAce.Location = new System.Drawing.Point(590, 466);
			this.buttonAce.Name = "buttonAce";
			this.buttonAce.Size = new System.Drawing.Size(90, 26);
			this.buttonAce.TabIndex = 7;
			this.buttonAce.Text = "ACE奖励";
			this.buttonAce.UseVisualStyleBackColor = true;
			this.buttonAce.Click += new System.EventHandler(this.buttonAce_Click);
			// 
			// buttonSaveUnit
			// 
			this.buttonSaveUnit.Location = new System.Drawing.Point(220, 510);
			this.buttonSaveUnit.Name = "buttonSaveUnit";
			this.buttonSaveUnit.Size = new System.Drawing.Size(90, 32);
			this.buttonSaveUnit.TabIndex = 8;
			this.buttonSaveUnit.Text = "保存";
			this.buttonSaveUnit.UseVisualStyleBackColor = true;
			this.buttonSaveUnit.Click += new System.EventHandler(this.buttonSaveUnit_Click);
			// 
			// buttonAllUnit4Parts
			// 
			this.buttonAllUnit4Parts.Location = new System.Drawing.Point(330, 510);
			this.buttonAllUnit4Parts.Name = "buttonAllUnit4Parts";
			this.buttonAllUnit4Parts.Size = new System.Drawing.Size(130, 32);
			this.buttonAllUnit4Parts.TabIndex = 9;
			this.buttonAllUnit4Parts.Text = "全机体4强化芯片";
			this.buttonAllUnit4Parts.UseVisualStyleBackColor = true;
			this.buttonAllUnit4Parts.Click += new System.EventHandler(this.buttonAllUnit4Parts_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.listBoxField);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.textBoxFieldName);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.textBoxFieldInfo);
			this.tabPage2.Controls.Add(this.panelField);
			this.tabPage2.Controls.Add(this.buttonSaveField);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(952, 554);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "护罩";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// listBoxField
			// 
			this.listBoxField.FormattingEnabled = true;
			this.listBoxField.Location = new System.Drawing.Point(6, 6);
			this.listBoxField.Name = "listBoxField";
			this.listBoxField.Size = new System.Drawing.Size(200, 532);
			this.listBoxField.TabIndex = 0;
			this.listBoxField.SelectedIndexChanged += new System.EventHandler(this.listBoxField_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(220, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 20);
			this.label3.Text = "护罩名称";
			// 
			// textBoxFieldName
			// 
			this.textBoxFieldName.Location = new System.Drawing.Point(300, 6);
			this.textBoxFieldName.Name = "textBoxFieldName";
			this.textBoxFieldName.Size = new System.Drawing.Size(220, 21);
			this.textBoxFieldName.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(220, 39);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 20);
			this.label4.Text = "护罩说明";
			// 
			// textBoxFieldInfo
			// 
			this.textBoxFieldInfo.Location = new System.Drawing.Point(300, 36);
			this.textBoxFieldInfo.Multiline = true;
			this.textBoxFieldInfo.Name = "textBoxFieldInfo";
			this.textBoxFieldInfo.Size = new System.Drawing.Size(500, 60);
			this.textBoxFieldInfo.TabIndex = 2;
			// 
			// panelField
			// 
			this.panelField.Location = new System.Drawing.Point(220, 106);
			this.panelField.Name = "panelField";
			this.panelField.Size = new System.Drawing.Size(720, 140);
			this.panelField.TabIndex = 3;
			// 
			// buttonSaveField
			// 
			this.buttonSaveField.Location = new System.Drawing.Point(220, 260);
			this.buttonSaveField.Name = "buttonSaveField";
			this.buttonSaveField.Size = new System.Drawing.Size(90, 32);
			this.buttonSaveField.TabIndex = 4;
			this.buttonSaveField.Text = "保存";
			this.buttonSaveField.UseVisualStyleBackColor = true;
			this.buttonSaveField.Click += new System.EventHandler(this.buttonSaveField_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.panelSystem);
			this.tabPage3.Controls.Add(this.buttonSaveSystem);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(952, 554);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "系统";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// panelSystem
			// 
			this.panelSystem.Location = new System.Drawing.Point(6, 6);
			this.panelSystem.Name = "panelSystem";
			this.panelSystem.Size = new System.Drawing.Size(400, 200);
			this.panelSystem.TabIndex = 0;
			// 
			// buttonSaveSystem
			// 
			this.buttonSaveSystem.Location = new System.Drawing.Point(6, 220);
			this.buttonSaveSystem.Name = "buttonSaveSystem";
			this.buttonSaveSystem.Size = new System.Drawing.Size(90, 32);
			this.buttonSaveSystem.TabIndex = 1;
			this.buttonSaveSystem.Text = "保存";
			this.buttonSaveSystem.UseVisualStyleBackColor = true;
			this.buttonSaveSystem.Click += new System.EventHandler(this.buttonSaveSystem_Click);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.panelSPUP);
			this.tabPage4.Controls.Add(this.buttonSaveSPUP);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(952, 554);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "SP上升";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// panelSPUP
			// 
			this.panelSPUP.Location = new System.Drawing.Point(6, 6);
			this.panelSPUP.Name = "panelSPUP";
			this.panelSPUP.Size = new System.Drawing.Size(400, 250);
			this.panelSPUP.TabIndex = 0;
			// 
			// buttonSaveSPUP
			// 
			this.buttonSaveSPUP.Location = new System.Drawing.Point(6, 270);
			this.buttonSaveSPUP.Name = "buttonSaveSPUP";
			this.buttonSaveSPUP.Size = new System.Drawing.Size(90, 32);
			this.buttonSaveSPUP.TabIndex = 1;
			this.buttonSaveSPUP.Text = "保存";
			this.buttonSaveSPUP.UseVisualStyleBackColor = true;
			this.buttonSaveSPUP.Click += new System.EventHandler(this.buttonSaveSPUP_Click);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.listBoxGaizao);
			this.tabPage5.Controls.Add(this.panelGaizao);
			this.tabPage5.Controls.Add(this.buttonSaveGaizao);
			this.tabPage5.Controls.Add(this.buttonAllGaizaoMoney1);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(952, 554);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "改造";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// listBoxGaizao
			// 
			this.listBoxGaizao.FormattingEnabled = true;
			this.listBoxGaizao.Location = new System.Drawing.Point(6, 6);
			this.listBoxGaizao.Name = "listBoxGaizao";
			this.listBoxGaizao.Size = new System.Drawing.Size(100, 196);
			this.listBoxGaizao.TabIndex = 0;
			this.listBoxGaizao.SelectedIndexChanged += new System.EventHandler(this.listBoxGaizao_SelectedIndexChanged);
			// 
			// panelGaizao
			// 
			this.panelGaizao.Location = new System.Drawing.Point(120, 6);
			this.panelGaizao.Name = "panelGaizao";
			this.panelGaizao.Size = new System.Drawing.Size(720, 140);
			this.panelGaizao.TabIndex = 1;
			// 
			// buttonSaveGaizao
			// 
			this.buttonSaveGaizao.Location = new System.Drawing.Point(120, 160);
			this.buttonSaveGaizao.Name = "buttonSaveGaizao";
			this.buttonSaveGaizao.Size = new System.Drawing.Size(90, 32);
			this.buttonSaveGaizao.TabIndex = 2;
			this.buttonSaveGaizao.Text = "保存";
			this.buttonSaveGaizao.UseVisualStyleBackColor = true;
			this.buttonSaveGaizao.Click += new System.EventHandler(this.buttonSaveGaizao_Click);
			// 
			// buttonAllGaizaoMoney1
			// 
			this.buttonAllGaizaoMoney1.Location = new System.Drawing.Point(230, 160);
			this.buttonAllGaizaoMoney1.Name = "buttonAllGaizaoMoney1";
			this.buttonAllGaizaoMoney1.Size = new System.Drawing.Size(130, 32);
			this.buttonAllGaizaoMoney1.TabIndex = 3;
			this.buttonAllGaizaoMoney1.Text = "全改造费用1";
			this.buttonAllGaizaoMoney1.UseVisualStyleBackColor = true;
			this.buttonAllGaizaoMoney1.Click += new System.EventHandler(this.buttonAllGaizaoMoney1_Click);
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.radioButton0);
			this.tabPage6.Controls.Add(this.radioButton1);
			this.tabPage6.Controls.Add(this.radioButton2);
			this.tabPage6.Controls.Add(this.radioButton3);
			this.tabPage6.Controls.Add(this.panelPSkill);
			this.tabPage6.Controls.Add(this.buttonSavePSkill);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(952, 554);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "技能补正";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// radioButton0
			// 
			this.radioButton0.Checked = true;
			this.radioButton0.Location = new System.Drawing.Point(6, 6);
			this.radioButton0.Name = "radioButton0";
			this.radioButton0.Size = new System.Drawing.Size(110, 20);
			this.radioButton0.TabIndex = 0;
			this.radioButton0.TabStop = true;
			this.radioButton0.Text = "ニュータイプ";
			this.radioButton0.UseVisualStyleBackColor = true;
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(126, 6);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(110, 20);
			this.radioButton1.TabIndex = 1;
			this.radioButton1.Text = "超能力";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(246, 6);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(110, 20);
			this.radioButton2.TabIndex = 2;
			this.radioButton2.Text = "オーバーセンス";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(366, 6);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(110, 20);
			this.radioButton3.TabIndex = 3;
			this.radioButton3.Text = "螺旋力";
			this.radioButton3.UseVisualStyleBackColor = true;
			// 
			// panelPSkill
			// 
			this.panelPSkill.Location = new System.Drawing.Point(6, 36);
			this.panelPSkill.Name = "panelPSkill";
			this.panelPSkill.Size = new System.Drawing.Size(720, 240);
			this.panelPSkill.TabIndex = 4;
			// 
			// buttonSavePSkill
			// 
			this.buttonSavePSkill.Location = new System.Drawing.Point(6, 290);
			this.buttonSavePSkill.Name = "buttonSavePSkill";
			this.buttonSavePSkill.Size = new System.Drawing.Size(90, 32);
			this.buttonSavePSkill.TabIndex = 5;
			this.buttonSavePSkill.Text = "保存";
			this.buttonSavePSkill.UseVisualStyleBackColor = true;
			this.buttonSavePSkill.Click += new System.EventHandler(this.buttonSavePSkill_Click);
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.listBoxSkill);
			this.tabPage7.Controls.Add(this.label5);
			this.tabPage7.Controls.Add(this.textBoxSkillName);
			this.tabPage7.Controls.Add(this.label6);
			this.tabPage7.Controls.Add(this.textBoxSkillInfo1);
			this.tabPage7.Controls.Add(this.label7);
			this.tabPage7.Controls.Add(this.textBoxSkillInfo2);
			this.tabPage7.Controls.Add(this.panelSkill);
			this.tabPage7.Controls.Add(this.buttonSaveSkill);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(952, 554);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "技能养成";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// listBoxSkill
			// 
			this.listBoxSkill.FormattingEnabled = true;
			this.listBoxSkill.Location = new System.Drawing.Point(6, 6);
			this.listBoxSkill.Name = "listBoxSkill";
			this.listBoxSkill.Size = new System.Drawing.Size(200, 532);
			this.listBoxSkill.TabIndex = 0;
			this.listBoxSkill.SelectedIndexChanged += new System.EventHandler(this.listBoxSkill_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(220, 9);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 20);
			this.label5.Text = "技能名称";
			// 
			// textBoxSkillName
			// 
			this.textBoxSkillName.Location = new System.Drawing.Point(300, 6);
			this.textBoxSkillName.Name = "textBoxSkillName";
			this.textBoxSkillName.Size = new System.Drawing.Size(220, 21);
			this.textBoxSkillName.TabIndex = 1;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(220, 39);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 20);
			this.label6.Text = "技能说明1";
			// 
			// textBoxSkillInfo1
			// 
			this.textBoxSkillInfo1.Location = new System.Drawing.Point(300, 36);
			this.textBoxSkillInfo1.Multiline = true;
			this.textBoxSkillInfo1.Name = "textBoxSkillInfo1";
			this.textBoxSkillInfo1.Size = new System.Drawing.Size(500, 60);
			this.textBoxSkillInfo1.TabIndex = 2;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(220, 109);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 20);
			this.label7.Text = "技能说明2";
			// 
			// textBoxSkillInfo2
			// 
			this.textBoxSkillInfo2.Location = new System.Drawing.Point(300, 106);
			this.textBoxSkillInfo2.Multiline = true;
			this.textBoxSkillInfo2.Name = "textBoxSkillInfo2";
			this.textBoxSkillInfo2.Size = new System.Drawing.Size(500, 60);
			this.textBoxSkillInfo2.TabIndex = 3;
			// 
			// panelSkill
			// 
			this.panelSkill.Location = new System.Drawing.Point(220, 176);
			this.panelSkill.Name = "panelSkill";
			this.panelSkill.Size = new System.Drawing.Size(720, 160);
			this.panelSkill.TabIndex = 4;
			// 
			// buttonSaveSkill
			// 
			this.buttonSaveSkill.Location = new System.Drawing.Point(220, 350);
			this.buttonSaveSkill.Name = "buttonSaveSkill";
			this.buttonSaveSkill.Size = new System.Drawing.Size(90, 32);
			this.buttonSaveSkill.TabIndex = 5;
			this.buttonSaveSkill.Text = "保存";
			this.buttonSaveSkill.UseVisualStyleBackColor = true;
			this.buttonSaveSkill.Click += new System.EventHandler(this.buttonSaveSkill_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 636);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.textBoxPath);
			this.Controls.Add(this.tabControl1);
			this.Name = "Form1";
			this.Text = "内存数据编辑器";
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.TextBox textBoxPath;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.ListBox listBoxUnit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxUnitName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxUnitImage;
		private System.Windows.Forms.Panel panelUnit;
		private System.Windows.Forms.ImageCombo comboBoxGmjl;
		private System.Windows.Forms.Button buttonGmjl;
		private System.Windows.Forms.ImageCombo comboBoxAce;
		private System.Windows.Forms.Button buttonAce;
		private System.Windows.Forms.Button buttonSaveUnit;
		private System.Windows.Forms.Button buttonAllUnit4Parts;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.ListBox listBoxField;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxFieldName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxFieldInfo;
		private System.Windows.Forms.Panel panelField;
		private System.Windows.Forms.Button buttonSaveField;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Panel panelSystem;
		private System.Windows.Forms.Button buttonSaveSystem;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Panel panelSPUP;
		private System.Windows.Forms.Button buttonSaveSPUP;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.ListBox listBoxGaizao;
		private System.Windows.Forms.Panel panelGaizao;
		private System.Windows.Forms.Button buttonSaveGaizao;
		private System.Windows.Forms.Button buttonAllGaizaoMoney1;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.RadioButton radioButton0;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.Panel panelPSkill;
		private System.Windows.Forms.Button buttonSavePSkill;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.ListBox listBoxSkill;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxSkillName;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxSkillInfo1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBoxSkillInfo2;
		private System.Windows.Forms.Panel panelSkill;
		private System.Windows.Forms.Button buttonSaveSkill;
	}
}
