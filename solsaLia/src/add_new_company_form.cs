/*
 * Collects a new company's name, type, default currency and four opening numbers, and hands them
 * to eManager.addCompany for the given organisation. The constructor fills both combo boxes from
 * one shared image list; the currency list is read there only and not kept. Every field change
 * runs value_Changed, which enables OK only when all seven fields are usable, so okCmd_Click can
 * cast both selections and parse the numbers without checks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using solsaLia.eObj;

namespace solsaLia
{
    /// <summary>
    /// Adds a company by hand: its name, type, default currency and the four opening values of
    /// eManager.addCompany.
    /// </summary>
    public class add_new_company_form : Form
    {
        private organisation m_org;

        private TextBox nameTxt;
        private ComboBoxExtended typeComboBox;
        private ComboBoxExtended currencyComboBox;
        private TextBox baseValueTxt;
        private TextBox baseGoldValueTxt;
        private TextBox baseStockValueTxt;
        private TextBox baseMaterialValueTxt;
        private Button okCmd;
        private Button cancelCmd;
        private ImageList imageList;

        public add_new_company_form(organisation org, currency_list cl)
        {
            m_org = org;
            InitializeComponent();
            this.Icon = pics.solsaLiaIcon;

            foreach (company_type_enum ct in Enum.GetValues(typeof(company_type_enum)))
            {
                // The ct_ prefix keeps a type key from matching a currency short name equal to the
                // type's name.
                imageList.Images.Add("ct_" + ct.ToString(), Tools.GetCompanyTypeImage(ct));
                typeComboBox.Items.Add(new ComboBoxExtendedItem { Obj = ct, ImageTag = "ct_" + ct.ToString() });
            }
            foreach (currency c in cl.currencies)
            {
                imageList.Images.Add(c.short_name, Tools.GetCurrencyImage(c.short_name));
                currencyComboBox.Items.Add(new ComboBoxExtendedItem { Obj = c.short_name, ImageTag = c.short_name });
            }
            okCmd.Enabled = false;
        }

        /// <summary>
        /// Lays out the seven fields in rows 27 pixels apart; the four number boxes start at 0 and
        /// the name box starts empty, which keeps OK off until a name is typed.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameTxt = new TextBox();
            this.typeComboBox = new ComboBoxExtended();
            this.currencyComboBox = new ComboBoxExtended();
            this.baseValueTxt = new TextBox();
            this.baseGoldValueTxt = new TextBox();
            this.baseStockValueTxt = new TextBox();
            this.baseMaterialValueTxt = new TextBox();
            this.okCmd = new Button();
            this.cancelCmd = new Button();
            this.imageList = new ImageList();
            this.SuspendLayout();

            Control[] fields = { nameTxt, typeComboBox, currencyComboBox, baseValueTxt, baseGoldValueTxt, baseStockValueTxt, baseMaterialValueTxt };
            string[] labels = { "Name", "Type", "Default currency", "Base value", "Base GLD value", "Base stock", "Base raw material" };
            string[] names = { "nameTxt", "typeComboBox", "currencyComboBox", "baseValueTxt", "baseGoldValueTxt", "baseStockValueTxt", "baseMaterialValueTxt" };
            for (int i = 0; i < fields.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(12, 15 + 27 * i);
                label.Text = labels[i];
                fields[i].Location = new Point(130, 12 + 27 * i);
                fields[i].Name = names[i];
                fields[i].Size = new Size(160, 21);
                if (fields[i] is TextBox && i > 0)
                    fields[i].Text = "0";
                fields[i].TextChanged += new EventHandler(this.value_Changed);
                this.Controls.Add(label);
                this.Controls.Add(fields[i]);
            }
            this.typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.typeComboBox.ImageList = this.imageList;
            this.typeComboBox.SelectedIndexChanged += new EventHandler(this.value_Changed);
            this.currencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.currencyComboBox.ImageList = this.imageList;
            this.currencyComboBox.SelectedIndexChanged += new EventHandler(this.value_Changed);
            // 
            // okCmd
            // 
            this.okCmd.Location = new Point(134, 206);
            this.okCmd.Name = "okCmd";
            this.okCmd.Size = new Size(75, 23);
            this.okCmd.Text = "Ok";
            this.okCmd.Click += new EventHandler(this.okCmd_Click);
            // 
            // cancelCmd
            // 
            this.cancelCmd.DialogResult = DialogResult.Cancel;
            this.cancelCmd.Location = new Point(215, 206);
            this.cancelCmd.Name = "cancelCmd";
            this.cancelCmd.Size = new Size(75, 23);
            this.cancelCmd.Text = "Cancel";
            // 
            // add_new_company_form
            // 
            this.AcceptButton = this.okCmd;
            this.CancelButton = this.cancelCmd;
            this.BackColor = Color.White;
            this.ClientSize = new Size(304, 241);
            this.Controls.Add(this.okCmd);
            this.Controls.Add(this.cancelCmd);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "add_new_company_form";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add New Company";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void value_Changed(object sender, EventArgs e)
        {
            // An empty number box also blocks OK, since ParseDouble gives NaN for it; "2,5" and
            // "2.5" both pass.
            okCmd.Enabled = nameTxt.Text != "" && typeComboBox.SelectedItem != null && currencyComboBox.SelectedItem != null
                && !double.IsNaN(Tools.ParseDouble(baseValueTxt.Text)) && !double.IsNaN(Tools.ParseDouble(baseGoldValueTxt.Text))
                && !double.IsNaN(Tools.ParseDouble(baseStockValueTxt.Text)) && !double.IsNaN(Tools.ParseDouble(baseMaterialValueTxt.Text));
        }

        private void okCmd_Click(object sender, EventArgs e)
        {
            new eManager.eManager().addCompany(m_org, nameTxt.Text,
                (company_type_enum)((ComboBoxExtendedItem)typeComboBox.SelectedItem).Obj,
                (string)((ComboBoxExtendedItem)currencyComboBox.SelectedItem).Obj,
                Tools.ParseDouble(baseValueTxt.Text), Tools.ParseDouble(baseGoldValueTxt.Text),
                Tools.ParseDouble(baseStockValueTxt.Text), Tools.ParseDouble(baseMaterialValueTxt.Text));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
