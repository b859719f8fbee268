/*
 * A tool strip combo box drawn by hand so each item shows an image from ImageList before its text.
 * Items need to be ToolStripComboBoxExtendedItem instances, since the draw handler casts each one
 * and looks up its image by ImageTag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace solsaLia
{
    public class ToolStripComboBoxExtendedItem
    {
        public object Obj { get; set; }
        public string ImageTag { get; set; }

        public override string ToString()
        {
            return Obj.ToString();
        }
    }

    class ToolStripComboBoxExtended : ToolStripComboBox
    {
        /// <summary>
        /// Needs to be set before the list draws items, because the draw handler reads it directly.
        /// </summary>
        public ImageList ImageList { get; set; }

        public ToolStripComboBoxExtended()
        {
            InitializeComponent();
        }

        public void InitializeComponent()
        {
            ComboBox.SuspendLayout();
            ComboBox.DrawItem += new DrawItemEventHandler(ComboBoxExtended_DrawItem);
            ComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            ComboBox.ResumeLayout(false);
        }

        void ComboBoxExtended_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // An index of -1 means no item, so only the background is painted.
            if (e.Index != -1)
            {
                ToolStripComboBoxExtendedItem item = (ToolStripComboBoxExtendedItem)Items[e.Index];
                Image i = ImageList.Images[item.ImageTag];
                if (i != null)
                {
                    // The image is drawn as a square of ItemHeight, and the text starts that far
                    // to the right, vertically centred, even when no image matched the tag.
                    e.Graphics.DrawImage(i, e.Bounds.X, e.Bounds.Y, ComboBox.ItemHeight, ComboBox.ItemHeight);
                }
                StringFormat SFormat = new StringFormat();
                SFormat.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(Items[e.Index].ToString(), this.Font, Brushes.Black,
                    new RectangleF(e.Bounds.X + ComboBox.ItemHeight, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), SFormat);
                SFormat.Dispose();
                e.DrawFocusRectangle();
            }
        }

    }
}
