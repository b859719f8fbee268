using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using solsaLia.eObj;

namespace solsaLia
{
    /// <summary>
    /// Image look-ups on pics and the small input dialogs shared by every screen.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// The image of a currency, by its short name; null when pics has none.
        /// </summary>
        public static Image GetCurrencyImage(string short_name)
        {
            return pics.ResourceManager.GetObject(short_name, pics.Culture) as Image;
        }

        /// <summary>
        /// The image of a company type, by its member name; null when pics has none.
        /// </summary>
        public static Image GetCompanyTypeImage(company_type_enum company_type)
        {
            return pics.ResourceManager.GetObject(company_type.ToString(), pics.Culture) as Image;
        }

        /// <summary>
        /// The quality image q0 to q5 of a customization level.
        /// </summary>
        public static Image GetCustomLevelImage(int level)
        {
            return pics.ResourceManager.GetObject("q" + level, pics.Culture) as Image;
        }

        /// <summary>
        /// The number typed, read as the other screens do ("12,5" and "12.5" both give 12.5), or NaN
        /// when it is not a number.
        /// </summary>
        public static double ParseDouble(string text)
        {
            double value;
            if (double.TryParse(text.Replace(",", "."), NumberStyles.Float, new CultureInfo("en-US"), out value))
                return value;
            return double.NaN;
        }

        public static DialogResult InputBox(string title, string prompt, ref string value)
        {
            string[] values = { value };
            DialogResult res = InputBox(title, new string[] { prompt }, values);
            value = values[0];
            return res;
        }

        public static DialogResult InputBox(string title, string prompt1, string prompt2, ref string value1, ref string value2)
        {
            string[] values = { value1, value2 };
            DialogResult res = InputBox(title, new string[] { prompt1, prompt2 }, values);
            value1 = values[0];
            value2 = values[1];
            return res;
        }

        /// <summary>
        /// One label and text box a prompt; the values are written back only on OK.
        /// </summary>
        private static DialogResult InputBox(string title, string[] prompts, string[] values)
        {
            using (Form form = new Form())
            {
                form.Text = title;
                form.Name = "input_box";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ClientSize = new Size(396, 60 + 50 * prompts.Length);

                TextBox[] boxes = new TextBox[prompts.Length];
                for (int i = 0; i < prompts.Length; i++)
                {
                    Label label = new Label();
                    label.Text = prompts[i];
                    label.SetBounds(9, 10 + 50 * i, 372, 13);
                    label.AutoSize = true;
                    boxes[i] = new TextBox();
                    boxes[i].Name = "valueTxt" + i;
                    boxes[i].Text = values[i];
                    boxes[i].SetBounds(12, 30 + 50 * i, 372, 20);
                    boxes[i].Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    form.Controls.Add(label);
                    form.Controls.Add(boxes[i]);
                }

                Button okCmd = new Button();
                okCmd.Name = "okCmd";
                okCmd.Text = "OK";
                okCmd.DialogResult = DialogResult.OK;
                okCmd.SetBounds(228, 20 + 50 * prompts.Length, 75, 23);
                Button cancelCmd = new Button();
                cancelCmd.Name = "cancelCmd";
                cancelCmd.Text = "Cancel";
                cancelCmd.DialogResult = DialogResult.Cancel;
                cancelCmd.SetBounds(309, 20 + 50 * prompts.Length, 75, 23);
                form.Controls.Add(okCmd);
                form.Controls.Add(cancelCmd);
                form.AcceptButton = okCmd;
                form.CancelButton = cancelCmd;

                DialogResult res = form.ShowDialog();
                if (res == DialogResult.OK)
                {
                    for (int i = 0; i < prompts.Length; i++)
                        values[i] = boxes[i].Text;
                }
                return res;
            }
        }
    }
}
