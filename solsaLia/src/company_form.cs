/*
 * Shows one company in a tabbed window: general totals with a value chart, employees with a
 * per-employee chart, a stock history, then one generated tab per account, raw material and shop.
 * The constructor fills the header, loads currency icons, builds the generated tabs and fills each
 * fixed tab in turn. Menu and checkbox handlers change the shared company object, often through
 * eManager, and then rerun the matching Refresh methods. Each Refresh method clears its view and
 * rebuilds it from m_company, so calling one again shows the current data rather than adding to
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using solsaLia.eObj;
using solsaLia.eManager;
using solsaLia.eRules;

namespace solsaLia
{
    public partial class company_form : Form
    {

        /// <summary>
        /// The company being shown and edited; handlers change it in place and every Refresh method
        /// reads from it.
        /// </summary>
        private eObj.company m_company;
        /// <summary>
        /// Currency list used for icons, for the currencies offered in the add-account and add-shop
        /// menus, and for conversions to GLD.
        /// </summary>
        private currency_list m_cl;

        //Private Method

        private void LoadImageList()
        {
            //Load Currency Image
            foreach (currency c in m_cl.currencies)
            {
                // Icons are keyed by currency short name, so setting ImageKey to an account's or
                // shop's currency picks the matching icon; this must run before RefreshTabs and
                // RefreshGeneralTab set those keys.
                currencyImageList.Images.Add(c.short_name, Tools.GetCurrencyImage(c.short_name));
            }
        }

        /// <summary>
        /// Rebuilds the employee list; when the checkbox is clear, employees with a date_out are
        /// skipped.
        /// </summary>
        private void RefreshEmployeeTab()
        {
            eManager.eManager e_manager = new eManager.eManager();

            employeeListView.BeginUpdate();
            employeeListView.Items.Clear();

            // Columns are name, an empty initial-wage cell, current salary with the default
            // account's currency, and last work date when there is one.
            foreach (employee e in m_company.employee_list)
            {

                if (!showAllEmployeeCheckbox.Checked)
                {
                    if (e.date_out != null)
                        continue;
                }

                ListViewItem item = new ListViewItem();
                item.Text = e.name;
                double salary = e_manager.getEmployeeSalary(e);
                item.SubItems.Add("");
                // The id is stored as a string; the menu handlers and RefreshEmployeeGraph read it
                // back with Guid.Parse((string)Tag).
                item.Tag = e.id;

                item.SubItems.Add(eManager.eManager.formatDouble(salary) + e_manager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency);

                work lw = e_manager.getEmployeeLastWork(m_company, e);
                // Image 0 (ok.png) marks an employee whose last work is dated today; image 1
                // (ko.png) marks older work or no work at all, and then the date column stays
                // empty.
                if (lw != null)
                {
                    if (lw.date.Date == DateTime.Today)
                        item.ImageIndex = 0;
                    else
                        item.ImageIndex = 1;

                    item.SubItems.Add(lw.date.Date.ToString("d"));
                }
                else
                    item.ImageIndex = 1;
                

                employeeListView.Items.Add(item);
            }

            employeeListView.EndUpdate();

        }

        /// <summary>
        /// Rebuilds the stock history, sorting each entry into Today, Yesterday or Before Today by
        /// its date and putting running totals in each group header.
        /// </summary>
        private void RefreshStockTab()
        {
            companyStockListView.BeginUpdate();

            companyStockListView.Items.Clear();
            companyStockListView.Groups.Clear();

            eManager.eManager e_manager = new eManager.eManager();

            double todayIn = 0;
            double todayOut = 0;
            double todayCost = 0;
            double yesterdayIn = 0;
            double yesterdayOut = 0;
            double yesterdayCost = 0;
            double beforeIn = 0;
            double beforeOut = 0;

            ListViewGroup today = new ListViewGroup();
            ListViewGroup yesterday = new ListViewGroup();
            ListViewGroup before = new ListViewGroup();
            // Groups are added oldest first, so in grouped view Before Today appears above
            // Yesterday and Today.
            companyStockListView.Groups.Add(before);
            companyStockListView.Groups.Add(yesterday);
            companyStockListView.Groups.Add(today);


            foreach (stock s in m_company.company_stock)
            {
                ListViewItem item = new ListViewItem();
                item.Text = s.date.ToString("d");
                item.SubItems.Add(eManager.eManager.formatDouble(s.volume_in));
                item.SubItems.Add(eManager.eManager.formatDouble(s.volume_out));
                item.SubItems.Add(eManager.eManager.formatDouble(s.production_cost) + e_manager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency);

                // Entries with no employee get only four cells, so the Employee column stays blank
                // for them.
                if (s.employee != null)
                {
                    item.SubItems.Add(e_manager.getEmployee(m_company, Guid.Parse(s.employee)).name);
                }

                //Add to a group

                if (DateTime.Today == s.date.Date) //Today
                {
                    // Cost is summed as volume times unit cost so it can be turned into a weighted
                    // average later: 10 units at 2 and 30 at 4 give (20 + 120) / 40 = 3.5.
                    todayIn = todayIn + s.volume_in;
                    todayOut = todayOut + s.volume_out;
                    todayCost = todayCost + (s.volume_in * s.production_cost);
                    item.Group = today;
                }
                else if (DateTime.Today.AddDays(-1) == s.date.Date) //Yesterday
                {
                    yesterdayIn = yesterdayIn + s.volume_in;
                    yesterdayOut = yesterdayOut + s.volume_out;
                    yesterdayCost = yesterdayCost + (s.volume_in * s.production_cost);
                    item.Group = yesterday;
                }
                else //Before
                {
                    // Older entries add to in and out only; the Before Today header has no cost
                    // figure.
                    beforeIn = beforeIn + s.volume_in;
                    beforeOut = beforeOut + s.volume_out;
                    item.Group = before;
                }

                //Set in bold if it's the current one
                if (s.volume_out < s.volume_in)
                {
                    // An entry with less out than in still has stock left, and is drawn in bold.
                    item.Font = new Font(item.Font.FontFamily, item.Font.Size, FontStyle.Bold);
                }

                companyStockListView.Items.Add(item);
            }

            //Update Header
            // A day with nothing in keeps a cost of 0 instead of dividing 0 by 0.
            if (todayIn != 0) todayCost = todayCost / todayIn;
            if (yesterdayIn != 0) yesterdayCost = yesterdayCost / yesterdayIn;

            // net is in minus out, so in=40 and out=25 show net=15.
            today.Header = "Today (in=" + eManager.eManager.formatDouble(todayIn) + "    out=" + eManager.eManager.formatDouble(todayOut) + "    net=" + eManager.eManager.formatDouble(todayIn - todayOut) + "    cost=" + eManager.eManager.formatDouble(todayCost) + ")";
            yesterday.Header = "Yesterday (in=" + eManager.eManager.formatDouble(yesterdayIn) + "    out=" + eManager.eManager.formatDouble(yesterdayOut) + "    net=" + eManager.eManager.formatDouble(yesterdayIn - yesterdayOut) + "    cost=" + eManager.eManager.formatDouble(yesterdayCost) + ")";
            before.Header = "Before Today (in=" + eManager.eManager.formatDouble(beforeIn) + "    out=" + eManager.eManager.formatDouble(beforeOut) + "    net=" + eManager.eManager.formatDouble(beforeIn - beforeOut) + ")";

            // Every group starts collapsed, and the user can expand each one.
            companyStockListView.SetGroupState(ListViewGroupState.Collapsed | ListViewGroupState.Collapsible);

            companyStockListView.EndUpdate();
        }

        /// <summary>
        /// Rebuilds the generated tabs that follow the three fixed ones (General, Employee, Stock);
        /// the tab control is hidden meanwhile so the removals and additions are not drawn one by
        /// one.
        /// </summary>
        private void RefreshTabs()
        {
            companyTabControl.Visible = false;
            
            //Delete all added tabs
            for (int i = companyTabControl.TabCount; i > 3; i--)
            {
                TabPage removed = companyTabControl.TabPages[i - 1];
                companyTabControl.TabPages.RemoveAt(i - 1);
                removed.Dispose();
            }

            //Add account
            foreach (account a in m_company.account_list)
            {
                TabPage accountTab = new TabPage();
                accountTab.Text = "Account " + a.currency;
                accountTab.BackColor = Color.White;

                account_ctrl ctrl = new account_ctrl(m_company, a, m_cl);
                ctrl.Top = 7;
                ctrl.Left = 7;
                // The control sits 7 pixels from the top-left corner and fills the page less 13
                // pixels, then its four-side anchor makes it resize with the page.
                ctrl.Width = accountTab.Width - 13;
                ctrl.Height = accountTab.Height - 13;
                ctrl.Margin = new Padding(3, 3, 3, 3);
                ctrl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;

                accountTab.Controls.Add(ctrl);

                companyTabControl.TabPages.Add(accountTab);
                // The key is set after the page is added; it looks up the icon that LoadImageList
                // stored under this currency.
                accountTab.ImageKey = a.currency;
            }

            //Add Raw Stock
            foreach (material_stock m in m_company.material_list)
            {
                eManager.eManager e_manager = new eManager.eManager();
                TabPage stockTab = new TabPage();
                stockTab.Text = "Raw " + m.material_type.ToString();
                stockTab.BackColor = Color.White;

                // Raw stock tabs are given the default account's currency and get no icon.
                raw_ctrl ctrl = new raw_ctrl(m_company, e_manager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency, m.material_type, m_cl);
                ctrl.Top = 7;
                ctrl.Left = 7;
                ctrl.Width = stockTab.Width - 13;
                ctrl.Height = stockTab.Height - 13;
                ctrl.Margin = new Padding(3, 3, 3, 3);
                ctrl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;

                stockTab.Controls.Add(ctrl);

                companyTabControl.TabPages.Add(stockTab);
            }

            //Add Shop Stock
            foreach (shop s in m_company.shops)
            {
                TabPage shopTab = new TabPage();
                shopTab.Text = "Shop " + s.currency;
                shopTab.BackColor = Color.White;

                // Shop tabs are built the same way as account tabs, with the shop's currency as
                // their icon key.
                Custom_Controls.big_shop_ctrl ctrl = new Custom_Controls.big_shop_ctrl(m_company, s.currency, m_cl);
                ctrl.Top = 7;
                ctrl.Left = 7;
                ctrl.Width = shopTab.Width - 13;
                ctrl.Height = shopTab.Height - 13;
                ctrl.Margin = new Padding(3, 3, 3, 3);
                ctrl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;

                shopTab.Controls.Add(ctrl);

                companyTabControl.TabPages.Add(shopTab);
                shopTab.ImageKey = s.currency;
            }

            companyTabControl.Visible = true;
        }

        /// <summary>
        /// Rebuilds the add-account and add-shop choices and the General list of accounts, stock
        /// and shops.
        /// </summary>
        private void RefreshGeneralTab()
        {
            eManager.eManager e_manager = new eManager.eManager();

            // Account Stuff
            newAccountToolStripComboBox.Items.Clear();
            foreach (currency c in m_cl.currencies)
            {
                // Only currencies for which getAccount returns null are offered, so the menu lists
                // currencies that have no account yet; the shop menu below follows the same rule
                // with getShop.
                account a = e_manager.getAccount(m_company, c.short_name);
                if (a == null)
                {
                    newAccountToolStripComboBox.Items.Add(c.short_name);
                }
            }

            // Shop Stuff
            addNewShopToolStripComboBox.Items.Clear();
            foreach (currency c in m_cl.currencies)
            {
                shop s = e_manager.getShop(m_company, c.short_name);
                if (s == null)
                {
                    addNewShopToolStripComboBox.Items.Add(c.short_name);
                }
            }

            // View Stuff
            generalListView.BeginUpdate();
            generalListView.Items.Clear();
            generalListView.Groups.Clear();
            
            ListViewGroup accountGroup = generalListView.Groups.Add("ACCOUNTS","Accounts");

            // Each account row shows its value today and, in brackets, the change since yesterday,
            // both in its own currency and in GLD; a value of 150 against 120 yesterday puts 30 in
            // the brackets.
            foreach (account a in m_company.account_list)
            {
                //Compute
                double val = 0;
                double valGLD = 0;
                double valYest = 0;
                double valYestGLD = 0;

                val = e_manager.getAccountValue(a);
                valYest = e_manager.getAccountValue(a, DateTime.Today.AddDays(-1));

                // GLD accounts need no conversion, so their values are copied directly.
                if (a.currency != "GLD")
                {
                    valGLD = e_manager.currencyToGOLD(m_cl, a.currency, val);
                    valYestGLD = e_manager.currencyToGOLD(m_cl, a.currency, valYest);
                }
                else
                {
                    valGLD = val;
                    valYestGLD = valYest;
                }

                //Account Group
                ListViewItem accountGroupi = new ListViewItem();
                accountGroupi.Group = accountGroup;
                accountGroupi.ImageKey = a.currency;
                accountGroupi.Text = "Account " + a.currency;
                accountGroupi.SubItems.Add("");
                accountGroupi.SubItems.Add(eManager.eManager.formatDouble(val) + a.currency + " (" + eManager.eManager.formatDouble(val - valYest) + ")");
                accountGroupi.SubItems.Add(eManager.eManager.formatDouble(valGLD) + "G (" + eManager.eManager.formatDouble(valGLD - valYestGLD) + ")");

                // The default account is compared by its string id and drawn in bold.
                if (a.id == m_company.default_account)
                {
                    accountGroupi.Font = new Font(accountGroupi.Font.FontFamily, accountGroupi.Font.Size, FontStyle.Bold);
                }

                generalListView.Items.Add(accountGroupi);
            }
            generalListView.EndUpdate();

            ListViewGroup stockGroup = generalListView.Groups.Add("STOCK", "Company Stock");

            // Material and stock values are in the default account's currency, and that currency
            // is used to convert them to GLD.
            foreach (material_stock m in m_company.material_list)
            {
                double material_count = e_manager.getMaterialCount(m_company, m.material_type);
                double material_count_value = e_manager.getMaterialValue(m_company, m.material_type);
                double material_count_value_gld = e_manager.currencyToGOLD(m_cl, e_manager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency, material_count_value);

                ListViewItem material = new ListViewItem();

                material.Group = stockGroup;
                material.Text = "Raw " + m.material_type.ToString();
                material.SubItems.Add(eManager.eManager.formatDouble(material_count) + " items");
                material.SubItems.Add(eManager.eManager.formatDouble(material_count_value) + e_manager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency);
                material.SubItems.Add(eManager.eManager.formatDouble(material_count_value_gld) + "G");

                generalListView.Items.Add(material);
            }

            double scount = e_manager.getStockCount(m_company);
            double scount_value = e_manager.getStockValue(m_company);
            double scount_value_gld = e_manager.currencyToGOLD(m_cl, e_manager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency, scount_value);

            ListViewItem stock = new ListViewItem();

            stock.Group = stockGroup;
            stock.Text = "Stock";
            stock.SubItems.Add(eManager.eManager.formatDouble(scount) + " items");
            stock.SubItems.Add(eManager.eManager.formatDouble(scount_value) + e_manager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency);
            stock.SubItems.Add(eManager.eManager.formatDouble(scount_value_gld) + "G");

            generalListView.Items.Add(stock);

            ListViewGroup shopGroup = generalListView.Groups.Add("SHOPS", "Company Shops");
            
            //Shop
            foreach (shop s in m_company.shops)
            {
                // Shop values are in the shop's own currency and are converted from that currency.
                double scount_material = e_manager.getShopStock(m_company, s.currency);
                double scount_material_value = e_manager.getShopValue(m_company, s.currency);
                double scount_material_value_gld = e_manager.currencyToGOLD(m_cl, s.currency, scount_material_value);

                ListViewItem shopGroupi = new ListViewItem();
                shopGroupi.ImageKey = s.currency;
                shopGroupi.Group = shopGroup;
                shopGroupi.Text = "Shop " + s.currency;
                shopGroupi.SubItems.Add(scount_material.ToString() + " items");
                shopGroupi.SubItems.Add(eManager.eManager.formatDouble(scount_material_value) + s.currency);
                shopGroupi.SubItems.Add(eManager.eManager.formatDouble(scount_material_value_gld) + "G");

                generalListView.Items.Add(shopGroupi);
            }

            // Groups can be collapsed but start expanded, unlike the Stock tab.
            generalListView.SetGroupState(ListViewGroupState.Collapsible);
        }


        //Public Method
        public void InitGraph()
        {
            eManager.eManager e_manager = new eManager.eManager();
            List<ChartItem> chartValue = e_manager.getCompanyAccountChartValue(m_company, m_cl);

            Series serie = companyChart.Series[0];

            foreach (ChartItem ci in chartValue)
            {
                serie.Points.AddXY(ci.date, ci.volume);
            }
        }

        /// <summary>
        /// Clears the company chart first so that running InitGraph again does not add every point
        /// twice.
        /// </summary>
        public void refreshGraph()
        {
            companyChart.Series[0].Points.Clear();

            InitGraph();
        }

        

        /// <summary>
        /// InitializeComponent must run first because the steps that follow set the designer's
        /// controls.
        /// </summary>
        public company_form(eObj.company c, currency_list cl)
        {
            InitializeComponent();

            m_company = c;
            m_cl = cl;

            this.Text = m_company.name;
            this.lblCompanyName.Text = m_company.name;
            this.companyTypePictureBox.Image = Tools.GetCompanyTypeImage(m_company.type);
            this.company_detailPanel.Visible = false;

            // The customization panel is shown only for companies that are not material types;
            // ProgressBar.Value throws ArgumentOutOfRangeException outside the bar's 0–100 range,
            // so customized_point must lie within it.
            if (!solsaLiaRules.isMaterialCompanyType(m_company.type))
            {
                customPointLbl.Text = m_company.customized_point.ToString();
                customPointsProgressBar.Value = m_company.customized_point;

                company_detailPanel.Visible = true;
            }

            // Icons are loaded before tabs and list rows are built, so the currency keys they use
            // already exist.
            LoadImageList();

            RefreshTabs();

            RefreshGeneralTab();

            InitGraph();

            RefreshEmployeeTab();

            RefreshStockTab();
        }

        /// <summary>
        /// Opens a modal work window for each selected employee; MultiSelect is off, so there is at
        /// most one, and the graph is redrawn once the windows close.
        /// </summary>
        private void workToolStripMenuItem_Click(object sender, EventArgs e)
        {
            eManager.eManager e_manager = new eManager.eManager();

            if (employeeListView.SelectedItems.Count > 0)
            {
                foreach (ListViewItem i in employeeListView.SelectedItems)
                {
                    Guid id = Guid.Parse((string)i.Tag);
                    employee em = e_manager.getEmployee(m_company, id);

                    work_form wf = new work_form(m_company, em);
                    wf.ShowDialog();
                }

                RefreshEmployeeGraph();
            }
        }

        /// <summary>
        /// Sets date_out to now for each selected employee who is still in; employees who already
        /// have a date_out are left unchanged.
        /// </summary>
        private void fireToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (employeeListView.SelectedItems.Count == 0)
                return;

            eManager.eManager e_manager = new eManager.eManager();

            foreach (ListViewItem i in employeeListView.SelectedItems)
            {
                Guid id = Guid.Parse((string)i.Tag);
                employee em = e_manager.getEmployee(m_company, id);

                //Fire him...
                if (em.date_out == null)
                {
                    em.date_out = DateTime.Now;
                    RefreshEmployeeTab();
                    RefreshEmployeeGraph();
                }
            }
        }

        /// <summary>
        /// Toggling the checkbox changes which employees are listed, and the graph is redrawn to
        /// match the selection.
        /// </summary>
        private void showAllEmployeeCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshEmployeeTab();
            RefreshEmployeeGraph();
        }

        private void employeeListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshEmployeeGraph();
        }

        /// <summary>
        /// Draws the first selected employee's charts: productivity as the first series on the
        /// primary axis, and products as the red line on the secondary axis.
        /// </summary>
        private void RefreshEmployeeGraph()
        {
            // Both series are cleared before the early return, so with no selection the chart is
            // left empty.
            employeeChart.Series[0].Points.Clear();
            employeeChart.Series[1].Points.Clear();

            if (employeeListView.SelectedItems.Count == 0)
                return;

            ListViewItem i = employeeListView.SelectedItems[0];

            eManager.eManager e_manager = new eManager.eManager();
            employee e = e_manager.getEmployee(m_company, Guid.Parse((string)i.Tag));
            List<ChartItem> chartValue = e_manager.getEmployeeProductivityChartValue(m_company, e);

            foreach (ChartItem ci in chartValue)
            {
                employeeChart.Series[0].Points.AddXY(ci.date, ci.volume);
            }

            chartValue = e_manager.getEmployeeProductChartValue(m_company, e);

            foreach (ChartItem ci in chartValue)
            {
                employeeChart.Series[1].Points.AddXY(ci.date, ci.volume);
            }

        }

        private void refreshAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshAll();
        }

        /// <summary>
        /// Reruns every Refresh method; RefreshTabs is last, so all generated tabs are rebuilt from
        /// scratch.
        /// </summary>
        public void RefreshAll()
        {
            RefreshEmployeeTab();
            RefreshEmployeeGraph();
            RefreshGeneralTab();
            refreshGraph();
            RefreshStockTab();
            RefreshTabs();
        }

        private void newAccountToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            eManager.eManager e_manager = new eManager.eManager();
            string value = "";
            // The currency picked in the menu is read from the combo box's text.
            string currency = newAccountToolStripComboBox.Text;

            if (Tools.InputBox("Add new account to company", "Base account value", ref value) == DialogResult.OK)
            {
                // Commas become dots and the text is parsed as en-US, so "12,5" and "12.5" both
                // give 12.5. Text with both separators, such as "1,234.5", becomes "1.234.5" and
                // does not parse, and text that is not a number adds no account.
                value = value.Replace(",",".");
                double d = Tools.ParseDouble(value);
                if (double.IsNaN(d))
                    return;

                // RefreshAll reruns RefreshGeneralTab, which rebuilds the currency lists from the
                // company's accounts.
                e_manager.addAccount(m_company, currency, d);

                RefreshAll();
            }
        }

        private void addNewEmployeeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string name = "";
            string salary = "";
            // The salary text is read the same way as an account value: commas become dots, and a
            // value that does not parse adds no employee.
            if (Tools.InputBox("Add new employee", "Name", "Salary", ref name, ref salary) == DialogResult.OK)
            {
                salary = salary.Replace(",", ".");
                double d = Tools.ParseDouble(salary);
                if (double.IsNaN(d))
                    return;

                eManager.eManager e_manager = new eManager.eManager();
                e_manager.addEmployee(m_company, name, d);

                // Only the employee tab is refreshed; the other tabs are left as they were.
                RefreshEmployeeTab();
            }
        }

        private void addNewShopToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            eManager.eManager e_manager = new eManager.eManager();
            // The new shop uses the chosen currency and a starting value of 0.
            e_manager.addShop(m_company, addNewShopToolStripComboBox.Text, 0);
            
            // The Employee and Stock tabs are not refreshed here.
            RefreshTabs();
            RefreshGeneralTab();
            refreshGraph();
        }

        /// <summary>
        /// Asks for a new number of custom points and, if it is accepted, stores it on the company
        /// and shows it in the label and bar.
        /// </summary>
        private void updateCustomizationCmd_Click(object sender, EventArgs e)
        {
            String strCustomOut = "";
            int cust = 0;
            if (Tools.InputBox("Modify Custom Points", "New custom points", ref strCustomOut) == DialogResult.OK)
                if (int.TryParse(strCustomOut, out cust) && cust >= customPointsProgressBar.Minimum && cust <= customPointsProgressBar.Maximum)
                {
                    // Input that is not an integer, or that does not fit the bar's 0–100 range,
                    // leaves the points as they were.
                    m_company.customized_point = cust;
                    // The label shows the text as typed, so "042" is stored as 42 but displayed as
                    // "042".
                    customPointLbl.Text = strCustomOut;
                    customPointsProgressBar.Value = cust;
                }
        }
        

    }
}
