/*
 * Shows one organisation's holdings in a grouped list and a line chart. The constructor that takes
 * an organisation and a currency list does three steps in order: it fills the currency icon list,
 * builds the list, then builds the chart. refreshScreen rebuilds every list row and group from
 * m_org and m_cl, converts each amount to gold through eManager and keeps two running totals.
 * InitGraph appends the organisation's chart values to the first chart series. The context menu
 * either asks the hosting main form to add a company or reruns both the list and the chart builds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using solsaLia.eObj;
using solsaLia.eManager;

namespace solsaLia
{
    public partial class organisation_form : Form
    {
        /// <summary>
        /// Both fields start as empty objects so the parameterless constructor has something to
        /// display; the other constructor replaces them with the caller's instances.
        /// </summary>
        private organisation m_org = new organisation();
        private currency_list m_cl = new currency_list();

        /// <summary>
        /// Builds the list from the default empty organisation only: no currency icons are loaded
        /// and the chart stays empty.
        /// </summary>
        public organisation_form()
        {
            InitializeComponent();

            refreshScreen();
        }

        public organisation_form(ref organisation org, ref currency_list cl)
        {
            InitializeComponent();

            m_org = org;
            m_cl = cl;

            // Must run before refreshScreen, because each row finds its icon through ImageKey, and
            // a key that is missing from currencyImageList shows no icon.
            LoadImageList();

            refreshScreen();
            InitGraph();
        }

        /// <summary>
        /// Adds one 16x16 icon per currency, keyed by its short_name; rows use the same currency
        /// code as their ImageKey to pick it.
        /// </summary>
        private void LoadImageList()
        {
            foreach (currency c in m_cl.currencies)
            {
                currencyImageList.Images.Add(c.short_name, Tools.GetCurrencyImage(c.short_name));
            }
        }

        /// <summary>
        /// Rebuilds the whole list. It makes one group for the organisation's own accounts, one per
        /// company with its accounts, stock, raw materials and shops, and a Total group. The
        /// columns are label, item count, amount in the row's currency, and gold value. Account
        /// rows add to both totals; stock, raw material and shop rows add only to org_golds.
        /// Example: accounts worth 100G, stock 30G and shops 20G give Without Stock 100G and Stock
        /// included 150G.
        /// </summary>
        private void refreshScreen()
        {
            double org_golds = 0.0;
            double org_golds_nostock = 0.0;

            // Items and groups are cleared inside BeginUpdate/EndUpdate, so repeated refreshes
            // neither stack duplicate rows nor redraw once per row.
            companyList.BeginUpdate();

            companyList.Items.Clear();
            companyList.Groups.Clear();

            eManager.eManager mg = new solsaLia.eManager.eManager();

            lblOrgName.Text = m_org.name;
            // The organisation's own group has an empty key; company groups are keyed by id and
            // the totals group by TOTAL.
            ListViewGroup g = companyList.Groups.Add("", m_org.name);

            // Organisation account
            foreach (account acc in m_org.account_list)
            {
                ListViewItem item = new ListViewItem();

                item.Group = g;

                item.Text = "Account " + acc.currency;

                item.ImageKey = acc.currency;

                double account = mg.getAccountValue(acc);
                double golds = 0.0;
                // The same account valued at yesterday's date. The bracketed figure in the row is
                // today's value minus this one, so 120 today and 100 yesterday show 20.
                double account_yesterday = mg.getAccountValue(acc, DateTime.Today.AddDays(-1));
                double golds_yesterday = 0.0;

                // GLD amounts are already gold and skip conversion; every other currency goes
                // through currencyToGOLD with the current currency list.
                if (acc.currency != "GLD")
                {
                    golds = mg.currencyToGOLD(m_cl, acc.currency, account);
                    golds_yesterday = mg.currencyToGOLD(m_cl, acc.currency, account_yesterday);
                }
                else
                {
                    golds = account;
                    golds_yesterday = account_yesterday;
                }
                
                org_golds += golds;
                org_golds_nostock += golds;

                // The item-count column stays blank for account rows.
                item.SubItems.Add("");
                item.SubItems.Add(eManager.eManager.formatDouble(account) + acc.currency + " (" +
                    eManager.eManager.formatDouble(account - account_yesterday) + ")");
                
                item.SubItems.Add(eManager.eManager.formatDouble(golds) + "G (" +
                    eManager.eManager.formatDouble(golds - golds_yesterday) + ")");

                companyList.Items.Add(item);
            }

            // Companies
            foreach (company c in m_org.company_list)
            {
                g = companyList.Groups.Add(c.id, c.name);

                // Company accounts
                foreach (account acc in c.account_list)
                {
                    ListViewItem item = new ListViewItem();

                    item.Group = g;

                    item.Text = "Account " + acc.currency;

                    item.ImageKey = acc.currency;

                    double account = mg.getAccountValue(acc);
                    double golds = 0.0;
                    double account_yesterday = mg.getAccountValue(acc, DateTime.Today.AddDays(-1));
                    double golds_yesterday = 0.0;

                    if (acc.currency != "GLD")
                    {
                        golds = mg.currencyToGOLD(m_cl, acc.currency, account);
                        golds_yesterday = mg.currencyToGOLD(m_cl, acc.currency, account_yesterday);
                    }
                    else
                    {
                        golds = account;
                        golds_yesterday = account_yesterday;
                    }

                    org_golds += golds;
                    org_golds_nostock += golds;

                    // The company's default account is shown in bold.
                    if (acc.id == c.default_account)
                    {
                        item.Font = new Font(item.Font.FontFamily, item.Font.Size, FontStyle.Bold);
                    }
                    item.SubItems.Add("");
                    item.SubItems.Add(eManager.eManager.formatDouble(account) + acc.currency + " (" +
                        eManager.eManager.formatDouble(account - account_yesterday) + ")");

                    item.SubItems.Add(eManager.eManager.formatDouble(golds) + "G (" +
                        eManager.eManager.formatDouble(golds - golds_yesterday) + ")");

                    companyList.Items.Add(item);
                }

                // Company stock
                ListViewItem itemMine = new ListViewItem();

                itemMine.Group = g;

                itemMine.Text = "Stock"; ;

                double stockValue = mg.getStockValue(c);

                // Stock is valued in the currency of the company's default account. Guid.Parse
                // throws a FormatException if default_account is not a GUID string, and that ends
                // the whole refresh.
                string currency = mg.getAccount(c, Guid.Parse(c.default_account)).currency;
                double dCurrency = mg.currencyToGOLD(m_cl, currency, stockValue);

                // Added to org_golds only, so stock never counts toward the Without Stock total.
                org_golds += dCurrency;

                itemMine.SubItems.Add(eManager.eManager.formatDouble(mg.getStockCount(c)) + " items");
                itemMine.SubItems.Add(eManager.eManager.formatDouble(stockValue) + currency);
                itemMine.SubItems.Add(eManager.eManager.formatDouble(dCurrency) + "G");

                companyList.Items.Add(itemMine);

                // Raw material stock
                foreach (material_stock stock in c.material_list)
                {
                    // Each material type is counted, valued, and converted to gold from the
                    // default account's currency, the same way as the stock row.
                    double count = mg.getMaterialCount(c, stock.material_type);
                    double mCurrency = mg.getMaterialValue(c, stock.material_type);
                    double gMCurrency = mg.currencyToGOLD(m_cl, mg.getAccount(c, Guid.Parse(c.default_account)).currency, mCurrency);
                    org_golds += gMCurrency;

                    ListViewItem itemMineMaterial = new ListViewItem();

                    itemMineMaterial.Group = g;

                    itemMineMaterial.Text = "Raw " + stock.material_type.ToString();

                    itemMineMaterial.SubItems.Add(eManager.eManager.formatDouble(count) + " items");
                    itemMineMaterial.SubItems.Add(eManager.eManager.formatDouble(mCurrency) +
                        mg.getAccount(c, Guid.Parse(c.default_account)).currency);
                    itemMineMaterial.SubItems.Add(eManager.eManager.formatDouble(gMCurrency) + "G");

                    companyList.Items.Add(itemMineMaterial);
                }

                // Company shops
                foreach (shop s in c.shops)
                {
                    // Shops are valued in their own currency rather than the default account's,
                    // and they show that currency's icon.
                    double value = mg.getShopValue(c, s.currency);
                    double gold_value = mg.currencyToGOLD(m_cl, s.currency, value);
                    double count = mg.getShopStock(c, s.currency);
                    org_golds += gold_value;

                    ListViewItem itemShop = new ListViewItem();

                    itemShop.Group = g;

                    itemShop.Text = "Shop " + s.currency;

                    itemShop.ImageKey = s.currency;

                    itemShop.SubItems.Add(eManager.eManager.formatDouble(count) + " items");
                    itemShop.SubItems.Add(eManager.eManager.formatDouble(value) + s.currency);
                    itemShop.SubItems.Add(eManager.eManager.formatDouble(gold_value) + "G");

                    companyList.Items.Add(itemShop);
                }
            }

            ////////////////////////////////////////////////////////////////////////////////
            // Bottom
            g = companyList.Groups.Add("TOTAL", "Total");

            ListViewItem item2 = new ListViewItem();
            item2.Text = "Without Stock";
            item2.Group = g;
            item2.SubItems.Add("");
            item2.SubItems.Add("");
            item2.SubItems.Add(eManager.eManager.formatDouble(org_golds_nostock) + "G");

            companyList.Items.Add(item2);

            ListViewItem item3 = new ListViewItem();
            item3.Text = "Stock included";
            item3.Group = g;
            item3.SubItems.Add("");
            item3.SubItems.Add("");
            item3.SubItems.Add(eManager.eManager.formatDouble(org_golds) + "G");

            companyList.Items.Add(item3);

            // Called once every group, Total included, has been added, just before EndUpdate.
            companyList.SetGroupState(ListViewGroupState.Collapsible);
            companyList.EndUpdate();
        }

        /// <summary>
        /// Casts ParentForm to main, so this form must be hosted inside a main form; otherwise the
        /// cast or the call fails.
        /// </summary>
        private void addNewCompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            main m = (main)this.ParentForm;
            m.AddNewCompany();
        }

        /// <summary>
        /// Rebuilds the list, then clears and redraws the chart, so both reflect the current state
        /// of m_org.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            refreshScreen();
            RefreshGraph();
        }

        /// <summary>
        /// Appends one point per ChartItem to the designer's single series, with date on X and
        /// volume on Y, and does not clear it first. Calling it twice adds every point twice, which
        /// is why RefreshGraph clears the points before calling it.
        /// </summary>
        private void InitGraph()
        {
            eManager.eManager m = new solsaLia.eManager.eManager();

            List<ChartItem> l = m.getOrganisationChartValue(m_org, m_cl);

            System.Windows.Forms.DataVisualization.Charting.Series s = organisationChart.Series[0];

            foreach (ChartItem c in l)
            {
                s.Points.AddXY(c.date, c.volume);
            }
        }

        private void RefreshGraph()
        {
            organisationChart.Series[0].Points.Clear();
            InitGraph();
        }

    }
}
