/*
 * Gives a company a new account in one of the currencies it lacks, and opens it with the typed
 * base value through eManager.addAccount. The constructor fills the currency list, skipping any
 * currency for which getAccount already finds an account. value_Changed keeps OK disabled until a
 * currency is chosen and the base value parses, which okCmd_Click relies on when it casts the
 * selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using solsaLia.eObj;

namespace solsaLia
{
    /// <summary>
    /// Opens a company account in a currency it has no account in yet, with a base value.
    /// </summary>
    public class add_new_account_form : Form
    {
        private company m_company;
        private currency_list m_cl;

        private Label label1;
        private Label label2;
        private ComboBoxExtended currencyComboBox;
        private TextBox baseValueTxt;
        private Button okCmd;
        private Button cancelCmd;
        private ImageList currencyImageList;

        public add_new_account_form(company company, currency_list cl)
        {
            m_company = company;
            m_cl = cl;
            InitializeComponent();
            this.Icon = pics.solsaLiaIcon;
            this.Text = "New account - " + m_company.name;

            eManager.eManager em = new eManager.eManager();
            foreach (currency c in m_cl.currencies)
            {
                if (em.getAccount(m_company, c.short_name) == null)
                {
                    // The image key equals the item's ImageTag, so the combo box finds each
                    // currency's picture; a company holding every currency gets an empty list and
                    // OK stays off.
                    currencyImageList.Images.Add(c.short_name, Tools.GetCurrencyImage(c.short_name));
                    currencyComboBox.Items.Add(new ComboBoxExtendedItem { Obj = c.short_name, ImageTag = c.short_name });
                }
            }
            okCmd.Enabled = false;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.currencyComboBox = new ComboBoxExtended();
            this.baseValueTxt = new TextBox();
            this.okCmd = new Button();
            this.cancelCmd = new Button();
            this.currencyImageList = new ImageList();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Currency";
            // 
            // currencyComboBox
            // 
            this.currencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.currencyComboBox.ImageList = this.currencyImageList;
            this.currencyComboBox.Location = new Point(110, 12);
            this.currencyComboBox.Name = "currencyComboBox";
            this.currencyComboBox.Size = new Size(120, 21);
            this.currencyComboBox.SelectedIndexChanged += new EventHandler(this.value_Changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 42);
            this.label2.Text = "Base value";
            // 
            // baseValueTxt
            // 
            this.baseValueTxt.Location = new Point(110, 39);
            this.baseValueTxt.Name = "baseValueTxt";
            this.baseValueTxt.Size = new Size(120, 20);
            this.baseValueTxt.Text = "0";
            this.baseValueTxt.TextChanged += new EventHandler(this.value_Changed);
            // 
            // okCmd
            // 
            this.okCmd.Location = new Point(74, 72);
            this.okCmd.Name = "okCmd";
            this.okCmd.Size = new Size(75, 23);
            this.okCmd.Text = "Ok";
            this.okCmd.Click += new EventHandler(this.okCmd_Click);
            // 
            // cancelCmd
            // 
            this.cancelCmd.DialogResult = DialogResult.Cancel;
            this.cancelCmd.Location = new Point(155, 72);
            this.cancelCmd.Name = "cancelCmd";
            this.cancelCmd.Size = new Size(75, 23);
            this.cancelCmd.Text = "Cancel";
            // 
            // add_new_account_form
            // 
            this.AcceptButton = this.okCmd;
            this.CancelButton = this.cancelCmd;
            this.BackColor = Color.White;
            this.ClientSize = new Size(244, 107);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.currencyComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.baseValueTxt);
            this.Controls.Add(this.okCmd);
            this.Controls.Add(this.cancelCmd);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "add_new_account_form";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void value_Changed(object sender, EventArgs e)
        {
            okCmd.Enabled = currencyComboBox.SelectedItem != null && !double.IsNaN(Tools.ParseDouble(baseValueTxt.Text));
        }

        private void okCmd_Click(object sender, EventArgs e)
        {
            string currency = (string)((ComboBoxExtendedItem)currencyComboBox.SelectedItem).Obj;
            new eManager.eManager().addAccount(m_company, currency, Tools.ParseDouble(baseValueTxt.Text));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
