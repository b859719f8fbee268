/*
 * Lets the user move money from one account to another account of the same company or
 * organisation. Each constructor stores the source account and one owner, then InitAccountList
 * fills the drop-down from that owner's other accounts. Every edit of either amount box or the
 * drop-down reruns ValidForm, which enables Ok only when all three inputs are filled and both
 * amounts parse. Clicking Ok adds a debit transaction to the source account and a credit
 * transaction to the chosen account, then closes the form.
 */
namespace solsaLia
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using solsaLia.eObj;
    using System;

    public class transfert_form : Form
    {
        private IContainer components;
        private ComboBox accountListComboBox;
        /// <summary>
        /// The account money is taken from. Its name goes into the window title, and its id is
        /// recorded on the credit side.
        /// </summary>
        private account m_account;
        /// <summary>
        /// Each constructor sets only one of m_company and m_org. Every branch checks m_company for
        /// null first and otherwise uses m_org.
        /// </summary>
        private company m_company;
        private organisation m_org;
        private currency_list m_cl;
        private Button okCmd;
        private Label label1;
        private Label label3;
        private Label label2;
        private TextBox toAmountTxt;
        private TextBox fromAmountTxt;

        public transfert_form(company company, account account, currency_list cl)
        {
            this.m_account = account;
            this.m_company = company;
            this.m_cl = cl;
            this.InitializeComponent();
            this.Text = "Tranfert from " +this.m_account.name ;
            this.InitAccountList();
            // Ok stays disabled until ValidForm accepts the inputs.
            this.okCmd.Enabled = false;
        }

        public transfert_form(organisation organisation, account account, currency_list cl)
        {
            this.m_account = account;
            this.m_org = organisation;
            this.m_cl = cl;
            this.InitializeComponent();
            this.Text = "Tranfert from " + this.m_account.name;
            this.InitAccountList();
            this.okCmd.Enabled = false;
        }
        /// <summary>
        /// Lists each of the owner's other accounts by its currency value. okCmd_Click later passes
        /// the selected text to getAccount to find the target account.
        /// </summary>
        private void InitAccountList()
        {
            if (m_company != null)
            {
                foreach (account a in m_company.account_list)
                {
                    // Leaves the source account itself out of the choices.
                    if (a != m_account)
                    {
                        this.accountListComboBox.Items.Add(a.currency);
                    }
                }
            }
            else
            {
                foreach (account a in m_org.account_list)
                {
                    if (a != m_account)
                    {
                        this.accountListComboBox.Items.Add(a.currency);
                    }
                }
            }
        }

        private void ValidForm()
        {
            // Disables Ok first, so every early return leaves it off.
            this.okCmd.Enabled = false;
            if ((((this.fromAmountTxt.Text != "") && (this.toAmountTxt.Text != "")) && (this.accountListComboBox.Text != "")))
            {
                double value = 0.0;
                string s = "";
                System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.CurrentCulture;
                // Maps a typed "." to the current culture's decimal separator. Under a comma
                // culture, "12.5" becomes "12,5" and parses as 12.5. Only parse success matters,
                // and the value is discarded.
                s = this.fromAmountTxt.Text.Replace(".", provider.NumberFormat.CurrencyDecimalSeparator);
                if (!double.TryParse(s, out value))
                {
                    return;
                }
                s = this.toAmountTxt.Text.Replace(".", provider.NumberFormat.CurrencyDecimalSeparator);
                if (!double.TryParse(s, out value))
                {
                    return;
                }
                this.okCmd.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.accountListComboBox = new System.Windows.Forms.ComboBox();
            this.fromAmountTxt = new System.Windows.Forms.TextBox();
            this.toAmountTxt = new System.Windows.Forms.TextBox();
            this.okCmd = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Amount to transfert :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Transfert to account :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "New account amount :";
            // 
            // accountListComboBox
            // 
            this.accountListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.accountListComboBox.FormattingEnabled = true;
            this.accountListComboBox.Location = new System.Drawing.Point(139, 39);
            this.accountListComboBox.Name = "accountListComboBox";
            this.accountListComboBox.Size = new System.Drawing.Size(330, 21);
            this.accountListComboBox.TabIndex = 4;
            this.accountListComboBox.SelectedIndexChanged += new System.EventHandler(this.accountListComboBox_SelectedIndexChanged);
            // 
            // fromAmountTxt
            // 
            this.fromAmountTxt.Location = new System.Drawing.Point(139, 13);
            this.fromAmountTxt.Name = "fromAmountTxt";
            this.fromAmountTxt.Size = new System.Drawing.Size(100, 20);
            this.fromAmountTxt.TabIndex = 6;
            this.fromAmountTxt.TextChanged += new System.EventHandler(this.fromAmountTxt_TextChanged);
            // 
            // toAmountTxt
            // 
            this.toAmountTxt.Location = new System.Drawing.Point(139, 67);
            this.toAmountTxt.Name = "toAmountTxt";
            this.toAmountTxt.Size = new System.Drawing.Size(100, 20);
            this.toAmountTxt.TabIndex = 7;
            this.toAmountTxt.TextChanged += new System.EventHandler(this.toAmountTxt_TextChanged);
            // 
            // okCmd
            // 
            this.okCmd.Location = new System.Drawing.Point(203, 94);
            this.okCmd.Name = "okCmd";
            this.okCmd.Size = new System.Drawing.Size(75, 23);
            this.okCmd.TabIndex = 8;
            this.okCmd.Text = "Ok";
            this.okCmd.UseVisualStyleBackColor = true;
            this.okCmd.Click += new System.EventHandler(this.okCmd_Click);
            // 
            // transfert_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(481, 123);
            this.Controls.Add(this.okCmd);
            this.Controls.Add(this.toAmountTxt);
            this.Controls.Add(this.fromAmountTxt);
            this.Controls.Add(this.accountListComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "transfert_form";
            this.Text = "transfert_form";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void fromAmountTxt_TextChanged(object sender, EventArgs e)
        {
            this.ValidForm();
        }

        private void okCmd_Click(object sender, EventArgs e)
        {
            solsaLia.eManager.eManager manager = new solsaLia.eManager.eManager();
            DateTime now = DateTime.Now;
            // Turns commas into points and parses with en-US, so "12,5" and "12.5" both become
            // 12.5 whatever the user's culture.
            string fromText = fromAmountTxt.Text.Replace(",", ".");
            string toText = toAmountTxt.Text.Replace(",", ".");
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
            double fromAmount = System.Convert.ToDouble(fromText, provider);
            double toAmount = System.Convert.ToDouble(toText, provider);
            account toAccount = null;
            if (this.m_company != null)
            {
                // Looks up the target by the selected currency text within the same owner that
                // filled the list.
                toAccount = manager.getAccount(this.m_company, this.accountListComboBox.Text);
            }
            else
            {
                toAccount = manager.getAccount(this.m_org, this.accountListComboBox.Text);
            }
            // The two transactions share one timestamp, and each info field holds the other
            // account's id, which links the pair.
            transaction item = new transaction();
            item.id = Guid.NewGuid().ToString();
            item.Date = now;
            item.Type = transaction_type.Transfert;
            // The debit is the negated from-amount. The credit on the target uses the separately
            // entered to-amount, so the two sides may differ, for example 100 out and 92.3 in.
            item.Value = -fromAmount;
            item.info = toAccount.id;
            this.m_account.transaction_list.Add(item);
            item = new transaction();
            item.id = Guid.NewGuid().ToString();
            item.Date = now;
            item.Type = transaction_type.Transfert;
            item.Value = toAmount;
            item.info = this.m_account.id;
            toAccount.transaction_list.Add(item);
            // The transfer is already written into both accounts' transaction lists, so the form
            // just closes.
            base.Close();
        }

        private void accountListComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
           this.ValidForm();
        }

        private void toAmountTxt_TextChanged(object sender, EventArgs e)
        {
            this.ValidForm();
        }
    }
}
