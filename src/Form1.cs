/*
 * Builds a tabbed editor over a file picked from disk. Each page shows one kind of record (Unit,
 * Field, GameSystem, SPUP, Gaizao, PilotSkill, SkillLearn) in number boxes created at run time,
 * and that page's save button writes the edited values back. Opening a file enables the tabs and
 * fills the lists, and setting each list's SelectedIndex fires its handler, which reads one record
 * into a form field. Save handlers parse the boxes into that same field and call its save method,
 * so a record must be loaded before it is saved. The reward combos list 395 one-byte codes and
 * hand the chosen code to a modal dialog through SendGmjl or SendAce.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SRW_Z2_SAISEI
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// 打开的内存文件，各数据类从这里读写
		/// </summary>
		public static string mem1_filepath;
		
		/// <summary>
		/// 改满奖励/ACE奖励对话框打开时读取、确定时设定的代码
		/// </summary>
		public byte SendGmjl;
		public byte SendAce;
		
		/// <summary>
		/// One byte per reward slot, 395 entries (indices 0 to 394) once a file is loaded; the
		/// combo at the same position shows entry i as item i.
		/// </summary>
		List<byte> gmjllist = new List<byte>();
		List<byte> acelist = new List<byte>();
		
		/// <summary>
		/// Array sizes match the caption counts given to AddNumberBoxes in the constructor: 35, 5,
		/// 7, 9, 15, 27 (as 9 rows by 3 columns) and 10.
		/// </summary>
		TextBox[] textBoxUnit = new TextBox[35];
		TextBox[] textBoxField = new TextBox[5];
		TextBox[] textBoxSystem = new TextBox[7];
		TextBox[] textBoxSPUP = new TextBox[9];
		TextBox[] textBoxGaizao = new TextBox[15];
		TextBox[,] textBoxPSkill = new TextBox[9, 3];
		TextBox[] textBoxSkill = new TextBox[10];
		RadioButton[] radioButtonPSkill = new RadioButton[4];
		
		// 当前读取的数据，保存时写回
		Unit unit;
		Field field;
		GameSystem gamesystem;
		SPUP spup;
		Gaizao gaizao;
		PilotSkill pskill;
		SkillLearn skill;
		
		public Form1()
		{
			InitializeComponent();
			LibForm uselibform = new LibForm();
			// The number boxes must exist in the panel before Inittextbox is handed that panel, so
			// AddNumberBoxes always comes first; with 12 rows the 35 captions form three columns
			// of 12, 12 and 11.
			AddNumberBoxes(panelUnit, new string[] { "机体代码", "HP", "EN", "照准值", "运动性", "装甲", "move", "size",
				"修理费", "击破费", "EXP", "PP", "改造幅度1", "改造幅度2", "改造幅度3", "改造幅度4", "改造幅度5", "强化芯片数",
				"移动类型", "地型适应1", "地型适应2", "地型适应3", "地型适应4", "机体技能1", "机体技能2", "机体技能3", "机体技能4",
				"机体技能5", "机体技能6", "机体技能7", "敌我判定", "机体图像方向", "改满奖励", "武器数量", "Weaponnum_MAX" }, 12);
			textBoxUnit = uselibform.Inittextbox(panelUnit, textBoxUnit);
			// Box 34 (Weaponnum_MAX) is display only; buttonSaveUnit_Click reads boxes 0 to 33 and
			// never box 34.
			textBoxUnit[34].ReadOnly = true;
			AddNumberBoxes(panelField, new string[] { "防御伤害值", "消费EN", "需要气力", "防御类型", "适用范围" }, 5);
			textBoxField = uselibform.Inittextbox(panelField, textBoxField);
			AddNumberBoxes(panelSystem, new string[] { "普通状态气力最大值", "气力限界突破最大值", "程序判定气力最大值1", "程序判定气力最大值2",
				"サブオーダートレーニング獲得PP", "サブオーダーシミュレーター獲得経験値", "サブオーダー撃破数" }, 7);
			textBoxSystem = uselibform.Inittextbox(panelSystem, textBoxSystem);
			string[] captions = new string[9];
			for (int i = 0; i < 9; i++)
				captions[i] = "SP上升量" + (i + 1);
			AddNumberBoxes(panelSPUP, captions, 9);
			textBoxSPUP = uselibform.Inittextbox(panelSPUP, textBoxSPUP);
			AddNumberBoxes(panelGaizao, new string[] { "HP改造费用", "EN改造费用", "照准值改造费用", "运动性改造费用", "装甲改造费用",
				"类型1改造费用", "类型2改造费用", "类型3改造费用", "类型4改造费用", "类型5改造费用",
				"类型1改造幅度", "类型2改造幅度", "类型3改造幅度", "类型4改造幅度", "类型5改造幅度" }, 5);
			textBoxGaizao = uselibform.Inittextbox(panelGaizao, textBoxGaizao);
			captions = new string[27];
			// Caption i names level i % 9 + 1 and column i / 9 + 1, so i = 10 gives "Lv2 补正2";
			// with 9 rows per column the boxes fall into three columns of nine.
			for (int i = 0; i < 27; i++)
				captions[i] = "Lv" + (i % 9 + 1) + " 补正" + (i / 9 + 1);
			AddNumberBoxes(panelPSkill, captions, 9);
			textBoxPSkill = uselibform.Inittextbox(panelPSkill, textBoxPSkill);
			radioButtonPSkill = uselibform.InitRadioButton(tabPage6, radioButtonPSkill);
			// The same handler is attached to all four buttons, so a switch of type raises it for
			// the button losing its check as well as the one gaining it.
			uselibform.AddRadioButtonCheckedChanged(radioButtonPSkill, radioButton_CheckedChanged);
			captions = new string[10];
			captions[0] = "养成类型";
			for (int i = 1; i < 10; i++)
				captions[i] = "消耗PP" + i;
			// Ten captions at five rows give two columns: 养成类型 plus 消耗PP1 to 消耗PP4, then 消耗PP5 to
			// 消耗PP9.
			AddNumberBoxes(panelSkill, captions, 5);
			textBoxSkill = uselibform.Inittextbox(panelSkill, textBoxSkill);
		}
		
		/// <summary>
		/// 在容器里按标题建立数值框textBox0, textBox1……和标签，每列rows个
		/// </summary>
		void AddNumberBoxes(Control container, string[] captions, int rows)
		{
			// Caption i goes to column i / rows and row i % rows, with columns 235 px apart, each
			// label 145 px wide and each box right after it; for rows = 12 and i = 13 that is
			// column 1, row 1, so the label sits at (235, 29) and the box at (380, 26). The boxes
			// are named textBox0, textBox1 and so on in caption order.
			for (int i = 0; i < captions.Length; i++)
			{
				Label label = new Label();
				label.Location = new Point(i / rows * 235, i % rows * 26 + 3);
				label.Size = new Size(145, 20);
				label.Text = captions[i];
				TextBox textBox = new TextBox();
				textBox.Location = new Point(i / rows * 235 + 145, i % rows * 26);
				textBox.Name = "textBox" + i;
				textBox.Size = new Size(80, 21);
				container.Controls.Add(label);
				container.Controls.Add(textBox);
			}
		}
		
		void buttonOpen_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// The path is kept in a static field before loading, because every read and save
				// after this depends on it.
				mem1_filepath = openFileDialog1.FileName;
				LoadMemFile();
			}
		}
		
		/// <summary>
		/// 显示文件路径，启用各页，读取各页的列表和第一项
		/// </summary>
		public void LoadMemFile()
		{
			LibForm uselibform = new LibForm();
			textBoxPath.Text = mem1_filepath;
			// tabControl1.Enabled also serves as the file-loaded flag that
			// radioButton_CheckedChanged checks.
			tabControl1.Enabled = true;
			
			// The reward combos are filled before listBoxUnit gets a selection, because the unit
			// handler sets comboBoxGmjl.SelectedIndex and needs the items to be there.
			loadgmjllist();
			SetGmjlCombobox();
			loadacelist();
			SetAceCombobox();
			
			List<string> list = new List<string>();
			// 779 units, indices 0 to 778, each labelled with a three-digit index, so unit 5 shows
			// as "005:" plus its name; buttonSaveUnit_Click rebuilds the label in the same format.
			for (int i = 0; i <= 778; i++)
				list.Add(i.ToString("000") + ":" + Unit.ReadUnit(i).机体名称);
			uselibform.Initlistbox(listBoxUnit, list, 0, 778);
			// Setting SelectedIndex fires listBoxUnit_SelectedIndexChanged, which loads unit 0
			// into the boxes and into the unit field that the save button relies on.
			listBoxUnit.SelectedIndex = 0;
			
			list = new List<string>();
			// Field indices 0 to 20 fit the byte that ReadField takes.
			for (int i = 0; i <= 20; i++)
				list.Add(Field.ReadField((byte)i).护罩名称);
			uselibform.Initlistbox(listBoxField, list, 0, 20);
			listBoxField.SelectedIndex = 0;
			
			ShowSystem();
			ShowSPUP();
			
			list = new List<string>();
			// Items read LV1 to LV15, while the record read is SelectedIndex, so LV1 is Gaizao
			// record 0.
			for (int i = 1; i <= 15; i++)
				list.Add("LV" + i);
			uselibform.Initlistbox(listBoxGaizao, list, 0, 14);
			listBoxGaizao.SelectedIndex = 0;
			
			ShowPSkill();
			
			list = new List<string>();
			for (int i = 0; i <= 49; i++)
				list.Add(SkillLearn.ReadSkillLearn(i).技能名称);
			uselibform.Initlistbox(listBoxSkill, list, 0, 49);
			listBoxSkill.SelectedIndex = 0;
		}
		
		//机体
		void listBoxUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The handler also runs when the selection is cleared (index -1); it returns early so
			// that no record -1 is read.
			if (listBoxUnit.SelectedIndex < 0)
				return;
			LibForm uselibform = new LibForm();
			unit = Unit.ReadUnit(listBoxUnit.SelectedIndex);
			// The packed 改造幅度 value is split into the five parts shown in boxes 12 to 16.
			ushort[] gzfd = unit.decodegzfd(unit.改造幅度);
			object[] values = { unit.机体代码, unit.HP, unit.EN, unit.照准值, unit.运动性, unit.装甲, unit.move, unit.size,
				unit.修理费, unit.击破费, unit.EXP, unit.PP, gzfd[0], gzfd[1], gzfd[2], gzfd[3], gzfd[4], unit.强化芯片数,
				unit.移动类型, unit.地型适应1, unit.地型适应2, unit.地型适应3, unit.地型适应4, unit.机体技能1, unit.机体技能2,
				unit.机体技能3, unit.机体技能4, unit.机体技能5, unit.机体技能6, unit.机体技能7, unit.敌我判定, unit.机体图像方向,
				unit.改满奖励, unit.武器数量, unit.Weaponnum_MAX };
			for (int i = 0; i < values.Length; i++)
				uselibform.SetTextBoxValue(textBoxUnit[i], values[i]);
			textBoxUnitName.Text = unit.机体名称;
			textBoxUnitImage.Text = unit.机体图像;
			// The reward combo holds indices 0 to 394 only, so for a larger 改满奖励 the combo keeps
			// its previous selection.
			if (unit.改满奖励 <= 394)
				comboBoxGmjl.SelectedIndex = unit.改满奖励;
		}
		
		void buttonSaveUnit_Click(object sender, EventArgs e)
		{
			LibForm uselibform = new LibForm();
			int index = listBoxUnit.SelectedIndex;
			// Each box is parsed with its field type's maximum as the upper bound and 0 as the
			// lower bound, so the box order here must match the caption order used in the
			// constructor.
			unit.机体代码 = uselibform.CheckTextbox(textBoxUnit[0], ushort.MaxValue, 0);
			unit.HP = uselibform.CheckTextbox(textBoxUnit[1], uint.MaxValue, 0);
			unit.EN = uselibform.CheckTextbox(textBoxUnit[2], ushort.MaxValue, 0);
			unit.照准值 = uselibform.CheckTextbox(textBoxUnit[3], ushort.MaxValue, 0);
			unit.运动性 = uselibform.CheckTextbox(textBoxUnit[4], ushort.MaxValue, 0);
			unit.装甲 = uselibform.CheckTextbox(textBoxUnit[5], ushort.MaxValue, 0);
			unit.move = uselibform.CheckTextbox(textBoxUnit[6], byte.MaxValue, 0);
			unit.size = uselibform.CheckTextbox(textBoxUnit[7], byte.MaxValue, 0);
			unit.修理费 = uselibform.CheckTextbox(textBoxUnit[8], ushort.MaxValue, 0);
			unit.击破费 = uselibform.CheckTextbox(textBoxUnit[9], ushort.MaxValue, 0);
			unit.EXP = uselibform.CheckTextbox(textBoxUnit[10], ushort.MaxValue, 0);
			unit.PP = uselibform.CheckTextbox(textBoxUnit[11], ushort.MaxValue, 0);
			// The limits 511, 31, 255, 15 and 15 are 2^9-1, 2^5-1, 2^8-1, 2^4-1 and 2^4-1, so the
			// five parts fit in 9, 5, 8, 4 and 4 bits, 30 bits in all, before encodegzfd combines
			// them.
			unit.改造幅度 = unit.encodegzfd(new ushort[] {
				uselibform.CheckTextbox(textBoxUnit[12], (ushort)511, 0),
				uselibform.CheckTextbox(textBoxUnit[13], (ushort)31, 0),
				uselibform.CheckTextbox(textBoxUnit[14], (ushort)255, 0),
				uselibform.CheckTextbox(textBoxUnit[15], (ushort)15, 0),
				uselibform.CheckTextbox(textBoxUnit[16], (ushort)15, 0) });
			unit.强化芯片数 = uselibform.CheckTextbox(textBoxUnit[17], byte.MaxValue, 0);
			unit.移动类型 = uselibform.CheckTextbox(textBoxUnit[18], byte.MaxValue, 0);
			unit.地型适应1 = uselibform.CheckTextbox(textBoxUnit[19], byte.MaxValue, 0);
			unit.地型适应2 = uselibform.CheckTextbox(textBoxUnit[20], byte.MaxValue, 0);
			unit.地型适应3 = uselibform.CheckTextbox(textBoxUnit[21], byte.MaxValue, 0);
			unit.地型适应4 = uselibform.CheckTextbox(textBoxUnit[22], byte.MaxValue, 0);
			unit.机体技能1 = uselibform.CheckTextbox(textBoxUnit[23], byte.MaxValue, 0);
			unit.机体技能2 = uselibform.CheckTextbox(textBoxUnit[24], byte.MaxValue, 0);
			unit.机体技能3 = uselibform.CheckTextbox(textBoxUnit[25], byte.MaxValue, 0);
			unit.机体技能4 = uselibform.CheckTextbox(textBoxUnit[26], byte.MaxValue, 0);
			unit.机体技能5 = uselibform.CheckTextbox(textBoxUnit[27], byte.MaxValue, 0);
			unit.机体技能6 = uselibform.CheckTextbox(textBoxUnit[28], byte.MaxValue, 0);
			unit.机体技能7 = uselibform.CheckTextbox(textBoxUnit[29], byte.MaxValue, 0);
			unit.敌我判定 = uselibform.CheckTextbox(textBoxUnit[30], byte.MaxValue, 0);
			unit.机体图像方向 = uselibform.CheckTextbox(textBoxUnit[31], byte.MaxValue, 0);
			unit.改满奖励 = uselibform.CheckTextbox(textBoxUnit[32], ushort.MaxValue, 0);
			unit.武器数量 = uselibform.CheckTextbox(textBoxUnit[33], byte.MaxValue, 0);
			unit.机体名称 = textBoxUnitName.Text;
			unit.机体图像 = textBoxUnitImage.Text;
			unit.SaveUnit(index);
			// The list text is rebuilt so a renamed unit shows its new name without reloading the
			// file.
			listBoxUnit.Items[index] = index.ToString("000") + ":" + unit.机体名称;
		}
		
		void buttonAllUnit4Parts_Click(object sender, EventArgs e)
		{
			// After AllUnit4Parts, the selection handler is run again to re-read the current unit
			// from the file, which replaces any unsaved edits in the boxes.
			unit.AllUnit4Parts();
			listBoxUnit_SelectedIndexChanged(sender, e);
		}
		
		//改满奖励、ACE奖励
		void buttonGmjl_Click(object sender, EventArgs e)
		{
			// SendGmjl is set to the code of the chosen slot before the modal dialog opens; the
			// dialog blocks this form, so the combo selection cannot change until it closes.
			SendGmjl = gmjllist[comboBoxGmjl.SelectedIndex];
			using (Form4 form4 = new Form4())
				form4.ShowDialog();
		}
		
		void buttonAce_Click(object sender, EventArgs e)
		{
			SendAce = acelist[comboBoxAce.SelectedIndex];
			using (Form3 form3 = new Form3())
				form3.ShowDialog();
		}
		
		public void SaveGmjlData()
		{
			// Writes SendGmjl into the slot selected in comboBoxGmjl; a throwaway Unit is used
			// only to reach the reward table.
			new Unit().SaveGmjl(comboBoxGmjl.SelectedIndex, SendGmjl);
		}
		
		public void SaveAceData()
		{
			new Unit().SaveGmjl(comboBoxAce.SelectedIndex, SendAce);
		}
		
		public void loadgmjllist()
		{
			gmjllist = ReadGmjlList();
		}
		
		public void loadacelist()
		{
			acelist = ReadGmjlList();
		}
		
		List<byte> ReadGmjlList()
		{
			Unit gmjl = new Unit();
			List<byte> list = new List<byte>();
			// Reads slots 0 to 394, giving 395 codes of one byte each.
			for (int i = 0; i <= 394; i++)
				list.Add(gmjl.ReadGmjl(i));
			return list;
		}
		
		public void SetGmjlCombobox()
		{
			SetGmjlCombobox(comboBoxGmjl, gmjllist);
		}
		
		public void SetAceCombobox()
		{
			SetGmjlCombobox(comboBoxAce, acelist);
		}
		
		/// <summary>
		/// 以"序号:代码"填入奖励表，代码不为0的加粗，保持选中项
		/// </summary>
		void SetGmjlCombobox(ImageCombo cb, List<byte> list)
		{
			// The selection is saved before Clear and then restored; on the first fill it is -1,
			// and Math.Max turns it into 0, so the first slot is selected.
			int index = cb.SelectedIndex;
			cb.Items.Clear();
			for (int i = 0; i < list.Count; i++)
			{
				// Slot 7 with code 0x1A shows as "007:1A"; codes are always two hex digits.
				ImageComboItem item = new ImageComboItem(i.ToString("000") + ":" + list[i].ToString("X2"));
				item.Mark = list[i] != 0;
				cb.Items.Add(item);
			}
			cb.SelectedIndex = Math.Max(index, 0);
		}
		
		//护罩
		void listBoxField_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBoxField.SelectedIndex < 0)
				return;
			LibForm uselibform = new LibForm();
			// The byte cast matches ReadField; the list holds indices 0 to 20 only.
			field = Field.ReadField((byte)listBoxField.SelectedIndex);
			object[] values = { field.防御伤害值, field.消费EN, field.需要气力, field.防御类型, field.适用范围 };
			for (int i = 0; i < values.Length; i++)
				uselibform.SetTextBoxValue(textBoxField[i], values[i]);
			textBoxFieldName.Text = field.护罩名称;
			textBoxFieldInfo.Text = field.护罩说明;
		}
		
		void buttonSaveField_Click(object sender, EventArgs e)
		{
			LibForm uselibform = new LibForm();
			int index = listBoxField.SelectedIndex;
			field.防御伤害值 = uselibform.CheckTextbox(textBoxField[0], ushort.MaxValue, 0);
			field.消费EN = uselibform.CheckTextbox(textBoxField[1], byte.MaxValue, 0);
			field.需要气力 = uselibform.CheckTextbox(textBoxField[2], byte.MaxValue, 0);
			field.防御类型 = uselibform.CheckTextbox(textBoxField[3], byte.MaxValue, 0);
			field.适用范围 = uselibform.CheckTextbox(textBoxField[4], byte.MaxValue, 0);
			field.护罩名称 = textBoxFieldName.Text;
			field.护罩说明 = textBoxFieldInfo.Text;
			// The list text is updated to the new name after saving, in the same way as it was
			// built in LoadMemFile.
			field.SaveField((byte)index);
			listBoxField.Items[index] = field.护罩名称;
		}
		
		//系统
		void ShowSystem()
		{
			LibForm uselibform = new LibForm();
			// GameSystem is one record with no list; it is read once per file load and kept in
			// gamesystem for the save button.
			gamesystem = GameSystem.ReadSystem();
			object[] values = { gamesystem.普通状态气力最大值, gamesystem.气力限界突破最大值, gamesystem.程序判定气力最大值1,
				gamesystem.程序判定气力最大值2, gamesystem.サブオーダートレーニング獲得PP,
				gamesystem.サブオーダーシミュレーター獲得経験値, gamesystem.サブオーダー撃破数 };
			for (int i = 0; i < values.Length; i++)
				uselibform.SetTextBoxValue(textBoxSystem[i], values[i]);
		}
		
		void buttonSaveSystem_Click(object sender, EventArgs e)
		{
			LibForm uselibform = new LibForm();
			gamesystem.普通状态气力最大值 = uselibform.CheckTextbox(textBoxSystem[0], ushort.MaxValue, 0);
			gamesystem.气力限界突破最大值 = uselibform.CheckTextbox(textBoxSystem[1], ushort.MaxValue, 0);
			gamesystem.程序判定气力最大值1 = uselibform.CheckTextbox(textBoxSystem[2], ushort.MaxValue, 0);
			gamesystem.程序判定气力最大值2 = uselibform.CheckTextbox(textBoxSystem[3], ushort.MaxValue, 0);
			gamesystem.サブオーダートレーニング獲得PP = uselibform.CheckTextbox(textBoxSystem[4], ushort.MaxValue, 0);
			gamesystem.サブオーダーシミュレーター獲得経験値 = uselibform.CheckTextbox(textBoxSystem[5], ushort.MaxValue, 0);
			gamesystem.サブオーダー撃破数 = uselibform.CheckTextbox(textBoxSystem[6], ushort.MaxValue, 0);
			// All seven values are written back together, each limited to 0 through
			// ushort.MaxValue.
			gamesystem.SaveSystem();
		}
		
		//SP上升
		void ShowSPUP()
		{
			LibForm uselibform = new LibForm();
			spup = SPUP.ReadSPUP();
			// The loop bound comes from the array length; the panel was built with nine boxes.
			for (int i = 0; i < spup.SP上升量.Length; i++)
				uselibform.SetTextBoxValue(textBoxSPUP[i], spup.SP上升量[i]);
		}
		
		void buttonSaveSPUP_Click(object sender, EventArgs e)
		{
			LibForm uselibform = new LibForm();
			for (int i = 0; i < spup.SP上升量.Length; i++)
				spup.SP上升量[i] = uselibform.CheckTextbox(textBoxSPUP[i], byte.MaxValue, 0);
			spup.SaveSPUP();
		}
		
		//改造
		void listBoxGaizao_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBoxGaizao.SelectedIndex < 0)
				return;
			LibForm uselibform = new LibForm();
			gaizao = Gaizao.ReadGaizao(listBoxGaizao.SelectedIndex);
			object[] values = { gaizao.HP改造费用, gaizao.EN改造费用, gaizao.照准值改造费用, gaizao.运动性改造费用, gaizao.装甲改造费用,
				gaizao.类型1改造费用, gaizao.类型2改造费用, gaizao.类型3改造费用, gaizao.类型4改造费用, gaizao.类型5改造费用,
				gaizao.类型1改造幅度, gaizao.类型2改造幅度, gaizao.类型3改造幅度, gaizao.类型4改造幅度, gaizao.类型5改造幅度 };
			for (int i = 0; i < values.Length; i++)
				uselibform.SetTextBoxValue(textBoxGaizao[i], values[i]);
		}
		
		void buttonSaveGaizao_Click(object sender, EventArgs e)
		{
			LibForm uselibform = new LibForm();
			// All fifteen Gaizao values, both costs and 改造幅度 parts, are limited to 0 through
			// uint.MaxValue.
			gaizao.HP改造费用 = uselibform.CheckTextbox(textBoxGaizao[0], uint.MaxValue, 0);
			gaizao.EN改造费用 = uselibform.CheckTextbox(textBoxGaizao[1], uint.MaxValue, 0);
			gaizao.照准值改造费用 = uselibform.CheckTextbox(textBoxGaizao[2], uint.MaxValue, 0);
			gaizao.运动性改造费用 = uselibform.CheckTextbox(textBoxGaizao[3], uint.MaxValue, 0);
			gaizao.装甲改造费用 = uselibform.CheckTextbox(textBoxGaizao[4], uint.MaxValue, 0);
			gaizao.类型1改造费用 = uselibform.CheckTextbox(textBoxGaizao[5], uint.MaxValue, 0);
			gaizao.类型2改造费用 = uselibform.CheckTextbox(textBoxGaizao[6], uint.MaxValue, 0);
			gaizao.类型3改造费用 = uselibform.CheckTextbox(textBoxGaizao[7], uint.MaxValue, 0);
			gaizao.类型4改造费用 = uselibform.CheckTextbox(textBoxGaizao[8], uint.MaxValue, 0);
			gaizao.类型5改造费用 = uselibform.CheckTextbox(textBoxGaizao[9], uint.MaxValue, 0);
			gaizao.类型1改造幅度 = uselibform.CheckTextbox(textBoxGaizao[10], uint.MaxValue, 0);
			gaizao.类型2改造幅度 = uselibform.CheckTextbox(textBoxGaizao[11], uint.MaxValue, 0);
			gaizao.类型3改造幅度 = uselibform.CheckTextbox(textBoxGaizao[12], uint.MaxValue, 0);
			gaizao.类型4改造幅度 = uselibform.CheckTextbox(textBoxGaizao[13], uint.MaxValue, 0);
			gaizao.类型5改造幅度 = uselibform.CheckTextbox(textBoxGaizao[14], uint.MaxValue, 0);
			gaizao.SaveGaizao(listBoxGaizao.SelectedIndex);
		}
		
		void buttonAllGaizaoMoney1_Click(object sender, EventArgs e)
		{
			// After the bulk change, the selection handler re-reads the current level from the
			// file so the boxes show the stored values.
			gaizao.AllGaizaoMoney1();
			listBoxGaizao_SelectedIndexChanged(sender, e);
		}
		
		//技能补正
		void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Before a file is opened the tabs are disabled and no path is set, so no read is
			// attempted.
			if (tabControl1.Enabled)
				ShowPSkill();
		}
		
		/// <summary>
		/// 选中的类型（按钮序号即typeibyte值）的表显示在9×3的格子里，不用的格子为空
		/// </summary>
		void ShowPSkill()
		{
			LibForm uselibform = new LibForm();
			// The index of the checked button is cast directly to typeibyte, so the button order 0
			// to 3 must match that enum.
			int type = Array.FindIndex(radioButtonPSkill, rb => rb.Checked);
			if (type < 0)
				return;
			pskill = PilotSkill.ReadPSKILL((byte)type);
			// All 27 boxes are cleared first, so boxes that the chosen type does not fill stay
			// empty.
			foreach (TextBox tb in textBoxPSkill)
				tb.Text = "";
			switch ((typeibyte)type)
			{
				case typeibyte.ニュータイプ:
					// The 27 values fill the grid row by row: value i goes to row i / 3, column i
					// % 3, so i = 5 lands in row 1, column 2.
					for (int i = 0; i < 27; i++)
						uselibform.SetTextBoxValue(textBoxPSkill[i / 3, i % 3], pskill.ニュータイプ补正值[i]);
					break;
				case typeibyte.超能力:
					// The 18 values use only two columns: i = 5 goes to row 2, column 1, and the
					// third column stays empty.
					for (int i = 0; i < 18; i++)
						uselibform.SetTextBoxValue(textBoxPSkill[i / 2, i % 2], pskill.超能力补正值[i]);
					break;
				case typeibyte.オーバーセンス:
					// The three arrays of nine values fill columns 0, 1 and 2, one level per row.
					for (int i = 0; i < 9; i++)
					{
						uselibform.SetTextBoxValue(textBoxPSkill[i, 0], pskill.オーバーセンス补正值1[i]);
						uselibform.SetTextBoxValue(textBoxPSkill[i, 1], pskill.オーバーセンス补正值2[i]);
						uselibform.SetTextBoxValue(textBoxPSkill[i, 2], pskill.オーバーセンス补正值3[i]);
					}
					break;
				case typeibyte.螺旋力:
					for (int i = 0; i < 9; i++)
					{
						uselibform.SetTextBoxValue(textBoxPSkill[i, 0], pskill.螺旋力补正值1[i]);
						uselibform.SetTextBoxValue(textBoxPSkill[i, 1], pskill.螺旋力补正值2[i]);
						uselibform.SetTextBoxValue(textBoxPSkill[i, 2], pskill.螺旋力补正值3[i]);
					}
					break;
			}
		}
		
		void buttonSavePSkill_Click(object sender, EventArgs e)
		{
			LibForm uselibform = new LibForm();
			int type = Array.FindIndex(radioButtonPSkill, rb => rb.Checked);
			// Boxes are read back with the same index mapping used in ShowPSkill, so a value
			// returns to the slot it came from.
			switch ((typeibyte)type)
			{
				case typeibyte.ニュータイプ:
					for (int i = 0; i < 27; i++)
						pskill.ニュータイプ补正值[i] = uselibform.CheckTextbox(textBoxPSkill[i / 3, i % 3], byte.MaxValue, 0);
					break;
				case typeibyte.超能力:
					for (int i = 0; i < 18; i++)
						pskill.超能力补正值[i] = uselibform.CheckTextbox(textBoxPSkill[i / 2, i % 2], byte.MaxValue, 0);
					break;
				case typeibyte.オーバーセンス:
					for (int i = 0; i < 9; i++)
					{
						pskill.オーバーセンス补正值1[i] = uselibform.CheckTextbox(textBoxPSkill[i, 0], byte.MaxValue, 0);
						pskill.オーバーセンス补正值2[i] = uselibform.CheckTextbox(textBoxPSkill[i, 1], byte.MaxValue, 0);
						// The third オーバーセンス column accepts up to ushort.MaxValue; every other cell
						// on this page is limited to byte.MaxValue.
						pskill.オーバーセンス补正值3[i] = uselibform.CheckTextbox(textBoxPSkill[i, 2], ushort.MaxValue, 0);
					}
					break;
				case typeibyte.螺旋力:
					for (int i = 0; i < 9; i++)
					{
						pskill.螺旋力补正值1[i] = uselibform.CheckTextbox(textBoxPSkill[i, 0], byte.MaxValue, 0);
						pskill.螺旋力补正值2[i] = uselibform.CheckTextbox(textBoxPSkill[i, 1], byte.MaxValue, 0);
						pskill.螺旋力补正值3[i] = uselibform.CheckTextbox(textBoxPSkill[i, 2], byte.MaxValue, 0);
					}
					break;
			}
			// The record is saved under the same type index it was read with in ShowPSkill.
			pskill.SavePSKILL((byte)type);
		}
		
		//技能养成
		void listBoxSkill_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBoxSkill.SelectedIndex < 0)
				return;
			LibForm uselibform = new LibForm();
			// The record is kept in skill so that buttonSaveSkill_Click writes back the one
			// currently shown.
			skill = SkillLearn.ReadSkillLearn(listBoxSkill.SelectedIndex);
			object[] values = { skill.养成类型, skill.消耗PP1, skill.消耗PP2, skill.消耗PP3, skill.消耗PP4, skill.消耗PP5,
				skill.消耗PP6, skill.消耗PP7, skill.消耗PP8, skill.消耗PP9 };
			for (int i = 0; i < values.Length; i++)
				uselibform.SetTextBoxValue(textBoxSkill[i], values[i]);
			textBoxSkillName.Text = skill.技能名称;
			textBoxSkillInfo1.Text = skill.技能说明1;
			textBoxSkillInfo2.Text = skill.技能说明2;
		}
		
		void buttonSaveSkill_Click(object sender, EventArgs e)
		{
			LibForm uselibform = new LibForm();
			int index = listBoxSkill.SelectedIndex;
			// 养成类型 and the nine PP costs are each limited to 0 through ushort.MaxValue.
			skill.养成类型 = uselibform.CheckTextbox(textBoxSkill[0], ushort.MaxValue, 0);
			skill.消耗PP1 = uselibform.CheckTextbox(textBoxSkill[1], ushort.MaxValue, 0);
			skill.消耗PP2 = uselibform.CheckTextbox(textBoxSkill[2], ushort.MaxValue, 0);
			skill.消耗PP3 = uselibform.CheckTextbox(textBoxSkill[3], ushort.MaxValue, 0);
			skill.消耗PP4 = uselibform.CheckTextbox(textBoxSkill[4], ushort.MaxValue, 0);
			skill.消耗PP5 = uselibform.CheckTextbox(textBoxSkill[5], ushort.MaxValue, 0);
			skill.消耗PP6 = uselibform.CheckTextbox(textBoxSkill[6], ushort.MaxValue, 0);
			skill.消耗PP7 = uselibform.CheckTextbox(textBoxSkill[7], ushort.MaxValue, 0);
			skill.消耗PP8 = uselibform.CheckTextbox(textBoxSkill[8], ushort.MaxValue, 0);
			skill.消耗PP9 = uselibform.CheckTextbox(textBoxSkill[9], ushort.MaxValue, 0);
			skill.技能名称 = textBoxSkillName.Text;
			skill.技能说明1 = textBoxSkillInfo1.Text;
			skill.技能说明2 = textBoxSkillInfo2.Text;
			skill.SaveSkillLearn(index);
			// The list entry is replaced with the new name so the list matches the saved record.
			listBoxSkill.Items[index] = skill.技能名称;
		}
	}
}
