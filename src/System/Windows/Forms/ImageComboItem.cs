using System;
using System.Drawing;

namespace System.Windows.Forms
{
	public class ImageComboItem
	{
		// Transparent: no colour of its own. Mark: drawn bold. ImageIndex -1: no image.
		public string Text;
		public Color ForeColor = Color.Transparent;
		public bool Mark = false;
		public int ImageIndex = -1;
		
		public ImageComboItem(string text) {
			this.Text = text;
		}
		
		public override string ToString() {
			return this.Text;
		}
	}
}
