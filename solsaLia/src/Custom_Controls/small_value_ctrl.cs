using System;
using System.Drawing;
using System.Windows.Forms;

namespace solsaLia.Custom_Controls
{
    /// <summary>
    /// A row of the import dialog: an image, a name and the value typed, which calls the dialog's
    /// handler whenever it changes. The account, employee, raw and shop rows are built on it.
    /// </summary>
    public class small_value_ctrl : UserControl
    {
        private MethodInvoker m_handler;

        protected PictureBox imagePB;
        protected Label nameLbl;
        protected TextBox valueTxt;

        protected small_value_ctrl(MethodInvoker handler, Image image, string name)
        {
            m_handler = handler;
            this.imagePB = new PictureBox();
            this.nameLbl = new Label();
            this.valueTxt = new TextBox();
            this.SuspendLayout();
            this.imagePB.Image = image;
            this.imagePB.Location = new Point(3, 5);
            this.imagePB.Size = new Size(16, 16);
            this.imagePB.SizeMode = PictureBoxSizeMode.Zoom;
            this.nameLbl.Location = new Point(24, 6);
            this.nameLbl.Size = new Size(120, 16);
            this.nameLbl.Text = name;
            this.valueTxt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.valueTxt.Location = new Point(150, 3);
            this.valueTxt.Name = "valueTxt";
            this.valueTxt.Size = new Size(78, 20);
            this.valueTxt.Text = "0";
            this.valueTxt.TextChanged += new EventHandler(this.value_TextChanged);
            this.Controls.Add(this.imagePB);
            this.Controls.Add(this.nameLbl);
            this.Controls.Add(this.valueTxt);
            this.Size = new Size(313, 26);
            this.ResumeLayout(false);
        }

        protected void value_TextChanged(object sender, EventArgs e)
        {
            m_handler();
        }

        /// <summary>
        /// The number typed, or NaN when it is not a number.
        /// </summary>
        public double getValue()
        {
            return Tools.ParseDouble(valueTxt.Text);
        }

        public void setValue(double value)
        {
            valueTxt.Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
