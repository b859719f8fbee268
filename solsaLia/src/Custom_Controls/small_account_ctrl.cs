using System.Windows.Forms;

namespace solsaLia.Custom_Controls
{
    /// <summary>
    /// A row of the import dialog: the opening balance of one account.
    /// </summary>
    public class small_account_ctrl : small_value_ctrl
    {
        private string m_currency;

        public small_account_ctrl(MethodInvoker handler, string currency, string name)
            : base(handler, Tools.GetCurrencyImage(currency), name)
        {
            m_currency = currency;
            Name = "small_account_ctrl";
        }

        public string Currency
        {
            get { return m_currency; }
        }
    }
}
