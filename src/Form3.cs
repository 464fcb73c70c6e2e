/*
 * Dialog that picks an ace index from a list box and sends it back to the open Form1, which then
 * saves ace data and refreshes its list and combo box.
 */
using System;
using System.Windows.Forms;

namespace SRW_Z2_SAISEI
{
	public partial class Form3 : Form
	{
		
		private Form1 frm1 = Application.OpenForms["Form1"] as Form1;
		
		public Form3()
		{
			InitializeComponent();
		}
		void loadform1ace()
		{
			this.ace2 = frm1.SendAce;
			this.listBox1.SelectedIndex = ace2;
		}
		void sendform1ace()
		{
			this.ace2 = (byte)this.listBox1.SelectedIndex;
			frm1.SendAce = ace2;
		}
		
		private byte ace2;
		void Form3_Load(object sender, EventArgs e)
		{
			loadform1ace();
		}
		void button1_Click(object sender, EventArgs e)
		{
			sendform1ace();
			frm1.SaveAceData();
			frm1.loadacelist();
			frm1.SetAceCombobox();
			this.Close();
		}
	}
}
