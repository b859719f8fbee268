/*
 * Shows one organisation's holdings as a grouped list with gold-converted values, plus a line
 * chart of its history. The main constructor stores the shared organisation and currency list,
 * loads icons into the image list, then builds the list and the chart in that order. refreshScreen
 * first lists the organisation's own accounts, then each company's accounts, stock, raw materials
 * and shops, and keeps two running gold totals for the final group. The Refresh menu rebuilds both
 * views, and the two add-company items hand off to the parent form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using solsaLia.eManager;
using solsaLia.eObj;

namespace solsaLia.Forms
{
    public partial class organisation_form : Form
    {
        /// <summary>
        /// The ref parameters only pass references; the fields replace their default-constructed
        /// instances, so this form reads the caller's objects.
        /// </summary>
        public organisation_form(ref organisation org, ref currency_list cl)
        {
            this.InitializeComponent();
            this.Icon = pics.solsaLiaIcon;
            this.m_org = org;
            this.m_cl = cl;
            
            // The title needs m_org, so it must come after the fields are assigned.
            this.Text = m_org.name;

            LoadImageList();
            this.refreshScreen();

            InitGraph();
        }
        /// <summary>
        /// Builds the list from the default-constructed fields and loads neither icons nor chart
        /// points.
        /// </summary>
        public organisation_form()
        {
            this.InitializeComponent();
            this.refreshScreen();
        }

        /// <summary>
        /// Images are keyed so rows can find them through ImageKey: currencies by short name,
        /// company types as "ct_" plus the enum name.
        /// </summary>
        private void LoadImageList()
        {
            foreach (currency c in m_cl.currencies)
            {
                currencyImageList.Images.Add(c.short_name, Tools.GetCurrencyImage(c.short_name));
            }

            foreach (company_type_enum c in Enum.GetValues(typeof(company_type_enum)))
            {
                Image img = Tools.GetCompanyTypeImage(c);
                // Types without an image are skipped; a row whose key was never added shows no
                // icon.
                if (img != null)
                {
                    currencyImageList.Images.Add("ct_" + c.ToString(),img);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole list. TotalWithoutStock collects only account values and feeds the
        /// "Without Stock" row. TotalGold also adds stock, materials and shops for "Stock included".
        /// </summary>
        private void refreshScreen()
        {
            double TotalGold = 0;
            double TotalWithoutStock = 0;

            // Suspends repainting until the EndUpdate at the end, so the many inserts below draw
            // once.
            companyList.BeginUpdate();
            // Clearing first keeps a refresh from appending duplicate rows and groups.
            companyList.Items.Clear();
            companyList.Groups.Clear();

            // A single manager instance serves every lookup and conversion during this pass.
            eManager.eManager mgr = new eManager.eManager();
            this.lblOrgName.Text = m_org.name;
            // The organisation's own accounts go in a group with an empty key, named after the
            // organisation.
            ListViewGroup lvg = companyList.Groups.Add("", m_org.name);
            ListViewItem lvi;

            // These scratch values are reused by both account loops and by the stock row.
            double curLocal, curLocalPrev, curGold, curGoldPrev;
            foreach (account act in m_org.account_list)
            {
                lvi = new ListViewItem();
                lvi.Group = lvg;

                lvi.Text = "Account " + act.currency;
                lvi.ImageKey = act.currency;

                curLocal = mgr.getAccountValue(act);
                // The value from one day earlier makes the change shown in brackets: 120 today and
                // 100 yesterday shows "(20)".
                curLocalPrev = mgr.getAccountValue(act, DateTime.Today.AddDays(-1));
                curGold = 0d;
                curGoldPrev = 0d;
                // Accounts already held in "GLD" are copied unchanged instead of being converted.
                if (act.currency != "GLD")
                {
                    curGold = mgr.currencyToGOLD(m_cl, act.currency, curLocal);
                    curGoldPrev = mgr.currencyToGOLD(m_cl, act.currency, curLocalPrev);
                }
                else
                {
                    curGold = curLocal;
                    curGoldPrev = curLocalPrev;
                }

                TotalGold += curGold;
                // Account values count toward both totals.
                TotalWithoutStock += curGold;

                // The empty sub-item fills the item-count column, which accounts do not use.
                lvi.SubItems.Add("");

                lvi.SubItems.Add(eManager.eManager.formatDouble(curLocal) + act.currency + " (" + eManager.eManager.formatDouble(curLocal - curLocalPrev) + ")");
                lvi.SubItems.Add(eManager.eManager.formatDouble(curGold) + "G (" + eManager.eManager.formatDouble(curGold - curGoldPrev) + ")");
                companyList.Items.Add(lvi);
            }

            foreach (company cmp in m_org.company_list)
            {

                // Each company gets its own group, keyed by its id.
                lvg = companyList.Groups.Add(cmp.id, cmp.name);

                //account

                foreach (account act in cmp.account_list)
                {
                    lvi = new ListViewItem();
                    lvi.Group = lvg;

                    lvi.Text = "Account " + act.currency;
                    lvi.ImageKey = act.currency;

                    curLocal = mgr.getAccountValue(act);
                    curLocalPrev = mgr.getAccountValue(act, DateTime.Today.AddDays(-1));
                    curGold = 0d;
                    curGoldPrev = 0d;
                    if (act.currency != "GLD")
                    {
                        curGold = mgr.currencyToGOLD(m_cl, act.currency, curLocal);
                        curGoldPrev = mgr.currencyToGOLD(m_cl, act.currency, curLocalPrev);
                    }
                    else
                    {
                        curGold = curLocal;
                        curGoldPrev = curLocalPrev;
                    }

                    TotalGold += curGold;
                    TotalWithoutStock += curGold;

                    // The company's default account is shown in bold.
                    if (act.id == cmp.default_account)
                        lvi.Font = new Font(lvi.Font.FontFamily, lvi.Font.Size, FontStyle.Bold);

                    lvi.SubItems.Add("");

                    lvi.SubItems.Add(eManager.eManager.formatDouble(curLocal) + act.currency + " (" + eManager.eManager.formatDouble(curLocal - curLocalPrev) + ")");
                    lvi.SubItems.Add(eManager.eManager.formatDouble(curGold) + "G (" + eManager.eManager.formatDouble(curGold - curGoldPrev) + ")");
                    companyList.Items.Add(lvi);
                }

                //stock

                lvi = new ListViewItem();
                // Stock is valued in the currency of the default account and counts only toward
                // TotalGold.
                lvi.Group = lvg;
                lvi.Text = "Stock";
                lvi.ImageKey = "ct_"+cmp.type.ToString();
                curLocal = mgr.getStockValue(cmp);
                // Guid.Parse throws a FormatException if default_account is not a valid GUID
                // string.
                string curc = mgr.getAccount(cmp, Guid.Parse(cmp.default_account)).currency;
                curGold = mgr.currencyToGOLD(m_cl, curc , curLocal);
                TotalGold += curGold;

                lvi.SubItems.Add(eManager.eManager.formatDouble(mgr.getStockCount(cmp)) + " items");
                lvi.SubItems.Add(eManager.eManager.formatDouble(curLocal) + curc);
                lvi.SubItems.Add(eManager.eManager.formatDouble(curGold) + "G");

                companyList.Items.Add(lvi);

                //material

                foreach (material_stock mats in cmp.material_list)
                {
                    // Each raw material row takes its count and value, then converts the value
                    // from the default account's currency.
                    double cnt = mgr.getMaterialCount(cmp, mats.material_type);
                    double val = mgr.getMaterialValue(cmp, mats.material_type);
                    // Materials, like stock, add only to TotalGold.
                    double gold = mgr.currencyToGOLD(m_cl, mgr.getAccount(cmp, Guid.Parse(cmp.default_account)).currency, val);
                    TotalGold += gold;
                    lvi = new ListViewItem();
                    lvi.Group = lvg;
                    lvi.ImageKey = "ct_" + mats.material_type.ToString();
                    lvi.Text = "Raw " + mats.material_type.ToString();
                    lvi.SubItems.Add(eManager.eManager.formatDouble(cnt) + " items");
                    lvi.SubItems.Add(eManager.eManager.formatDouble(val) + mgr.getAccount(cmp, Guid.Parse(cmp.default_account)).currency);
                    lvi.SubItems.Add(eManager.eManager.formatDouble(gold) + "G");
                    companyList.Items.Add(lvi);
                }

                //shop

                foreach (shop shp in cmp.shops)
                {
                    // Shops are valued in their own currency rather than the company's default
                    // account currency.
                    double shpVal = mgr.getShopValue(cmp, shp.currency);
                    double shpGold = mgr.currencyToGOLD(m_cl, shp.currency, shpVal);
                    double shpStock = mgr.getShopStock(cmp, shp.currency);
                    TotalGold += shpGold;

                    lvi = new ListViewItem();
                    lvi.Group = lvg;
                    lvi.Text = "Shop " + shp.currency;
                    lvi.ImageKey = shp.currency;
                    lvi.SubItems.Add(eManager.eManager.formatDouble(shpStock) + " items");
                    lvi.SubItems.Add(eManager.eManager.formatDouble(shpVal) + shp.currency);
                    lvi.SubItems.Add(eManager.eManager.formatDouble(shpGold) + "G");

                    companyList.Items.Add(lvi);
                }
                
            }

            //totals

            lvg = companyList.Groups.Add("TOTAL", "Total");

            // Totals leave the count and local-value columns blank, since they mix currencies and
            // fill only the gold column.
            lvi = new ListViewItem();
            lvi.Text = "Without Stock";
            lvi.Group = lvg;
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add(eManager.eManager.formatDouble(TotalWithoutStock) + "G");
            companyList.Items.Add(lvi);

            lvi = new ListViewItem();
            lvi.Text = "Stock included";
            lvi.Group = lvg;
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add(eManager.eManager.formatDouble(TotalGold) + "G");
            companyList.Items.Add(lvi);

            // Called once every group for this pass has been added.
            companyList.SetGroupState(ListViewGroupState.Collapsible);
            companyList.EndUpdate();
        }

        /// <summary>
        /// The cast assumes the form is hosted by a main form; a null ParentForm causes a
        /// NullReferenceException.
        /// </summary>
        private void addNewCompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((main)this.ParentForm).AddNewCompany();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list is rebuilt before the chart, each drawing fresh values from the manager.
            this.refreshScreen();
            this.RefreshGraph();
        }

        /// <summary>
        /// inits the graph on the bottom of the screen
        /// </summary>

        private void InitGraph(){
            // Each ChartItem becomes one point on the single line series, with its date on X and
            // its volume on Y.
            eManager.eManager em = new eManager.eManager();
            List<ChartItem> cilist = em.getOrganisationChartValue(m_org, this.m_cl);
            System.Windows.Forms.DataVisualization.Charting.Series s1 = organisationChart.Series[0];

            foreach (ChartItem ci in cilist){
                s1.Points.AddXY(ci.date, ci.volume);
            }

            
        }

        private void RefreshGraph()
        {
            // InitGraph only appends points, so clearing first stops a refresh from drawing the
            // history twice.
            organisationChart.Series[0].Points.Clear();
            this.InitGraph();
        }

        /// <summary>
        /// Like the other add item, this relies on the parent form being a main form.
        /// </summary>
        private void addNewCompanyFromEAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((main)this.ParentForm).AddNewAPICompany();
        }
    }
}
