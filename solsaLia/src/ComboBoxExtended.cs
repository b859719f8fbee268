/*
 * A ComboBox that draws its own items: the ImageList image named by each item's ImageTag, as a
 * square the size of ItemHeight on the left, then the item's text beside it. ImageList must be set
 * and every item must be a ComboBoxExtendedItem before items are drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace solsaLia
{
	internal class ComboBoxExtended : ComboBox
	{
		public ImageList ImageList { get; set; }

		public ComboBoxExtended()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Owner drawing is what makes the DrawItem handler run.
		/// </summary>
		public void InitializeComponent()
		{
			this.SuspendLayout();
			this.DrawItem += new DrawItemEventHandler(this.ComboBoxExtended_DrawItem);
			this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ResumeLayout(false);
		}

		private void ComboBoxExtended_DrawItem(object sender, DrawItemEventArgs e)
		{			
			e.DrawBackground();

			// When no item is selected the index is -1, so only the background is drawn.
			if (e.Index != -1)
			{
				ComboBoxExtendedItem ei = (ComboBoxExtendedItem)this.Items[e.Index];
				Image img = this.ImageList.Images[ei.ImageTag];

				// Draw ComboBox entry
				if (img != null)
					e.Graphics.DrawImage(img, e.Bounds.X, e.Bounds.Y, this.ItemHeight, this.ItemHeight);

				StringFormat drawFormat = new System.Drawing.StringFormat();
				drawFormat.LineAlignment = StringAlignment.Center;				

				// The text starts ItemHeight to the right, past the image square.
				e.Graphics.DrawString(
					this.Items[e.Index].ToString(),
					this.Font,
					System.Drawing.Brushes.Black,
					new RectangleF(e.Bounds.X + this.ItemHeight, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), 
					drawFormat);
				drawFormat.Dispose();
				
				e.DrawFocusRectangle();
			}
		}
	}
}
