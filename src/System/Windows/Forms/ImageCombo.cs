/*
 * Owner-drawn ComboBox that paints each entry's text shifted right by the ImageList's image width.
 * For ImageComboItem entries that name an image, that image is drawn in the gap.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace System.Windows.Forms
{
	public class ImageCombo : ComboBox
	{
		ImageList imgs = new ImageList();
		
		public ImageCombo() {
			this.DrawMode = DrawMode.OwnerDrawFixed;
		}
		
		public ImageList ImageList {
			get {
				return this.imgs;
			}
			set {
				this.imgs = value;
			}
		}
		
		protected override void OnDrawItem(DrawItemEventArgs e) {
			e.DrawBackground();
			e.DrawFocusRectangle();
			
			// Index = -1 的话，是文本而非列表的处理
			if (e.Index < 0) {
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
					e.Graphics.DrawString(this.Text, e.Font, brush, e.Bounds.Left + this.imgs.ImageSize.Width, e.Bounds.Top);
				
			}else if(this.Items[e.Index].GetType() == typeof(ImageComboItem)) {
				ImageComboItem item = (ImageComboItem)this.Items[e.Index];
				// A Transparent item color means no override, so the event's color is used. A
				// marked item gets a bold Font that is disposed after drawing, while the shared
				// e.Font is left alone.
				Color color = item.ForeColor != Color.FromKnownColor(KnownColor.Transparent)? item.ForeColor: e.ForeColor;
				Font font = item.Mark? new Font(e.Font, FontStyle.Bold): e.Font;
				SolidBrush brush = new SolidBrush(color);
				if(item.ImageIndex != -1) {
					this.ImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, item.ImageIndex);
					e.Graphics.DrawString(item.Text, font, brush, e.Bounds.Left + this.imgs.ImageSize.Width, e.Bounds.Top);
				}else {
					e.Graphics.DrawString(item.Text, font, brush, e.Bounds.Left + this.imgs.ImageSize.Width, e.Bounds.Top);
				}
				brush.Dispose();
				if (item.Mark)
					font.Dispose();
				
			}else {
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
					e.Graphics.DrawString(this.Items[e.Index].ToString() , e.Font, brush, e.Bounds.Left + this.imgs.ImageSize.Width, e.Bounds.Top);
			}
			
			base.OnDrawItem(e);
		}
	}
}
