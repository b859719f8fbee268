/*
 * Adds a second text box for the unit price to the value row, to the right of the volume box and
 * anchored the same way. Its TextChanged is wired to the base value_TextChanged, so editing either
 * box calls the dialog's handler. getValue2 and setValue2 do for the price box what getValue and
 * setValue do for the volume box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace solsaLia.Custom_Controls
{
    /// <summary>
    /// A row of the import dialog: the opening stock of one shop, its volume (getValue) and unit
    /// price (getValue2).
    /// </summary>
    public class small_shop_ctrl : small_value_ctrl
    {
        private string m_currency;
        private TextBox priceTxt;

        public small_shop_ctrl(MethodInvoker handler, string currency, string label)
            : base(handler, Tools.GetCurrencyImage(currency), label)
        {
            m_currency = currency;
            this.priceTxt = new TextBox();
            this.priceTxt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // x 232 is just past the volume box, which spans 150 to 228.
            this.priceTxt.Location = new Point(232, 3);
            this.priceTxt.Name = "priceTxt";
            this.priceTxt.Size = new Size(78, 20);
            this.priceTxt.Text = "0";
            this.priceTxt.TextChanged += new EventHandler(this.value_TextChanged);
            this.Controls.Add(this.priceTxt);
            Name = "small_shop_ctrl";
        }

        public string Currency
        {
            get { return m_currency; }
        }

        public double getValue2()
        {
            return Tools.ParseDouble(priceTxt.Text);
        }

        public void setValue2(double value)
        {
            // The invariant culture writes a dot for decimals: 2.5 becomes "2.5" whatever the
            // user's locale.
            priceTxt.Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
