/*
 * Shows one company in a tabbed window: a summary list with a chart of account values, a stock
 * history list, employee and shop panels, and one extra tab for each account and each raw
 * material. company_form_Load asks for a missing API id, fills the shared image list, then builds
 * every tab. The Refresh and Init methods rebuild their parts from m_company and m_cl, which every
 * method reads and several handlers change through eManager or dialogs before rebuilding the
 * affected tabs. The sync button runs RefreshEmployeeList on a worker thread, which adds employees
 * to m_company and hands control back to the UI thread through stopLoadDelegate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using solsaLia.eObj;
using solsaLia.eApi;
using solsaLia.eManager;
using System.Threading;
using PreEmptive.Attributes;
using System.Diagnostics;
using solsaLia.eRules;
namespace solsaLia.Forms
{
    public partial class company_form : Form
    {
        /// <summary>
        /// The company shown and edited by this form; handlers change it in place, so the caller's
        /// object sees every change.
        /// </summary>
        company m_company;
        /// <summary>
        /// Currency list used for image keys, for the shop menu and for every conversion to gold.
        /// </summary>
        currency_list m_cl;
        /// <summary>
        /// Signature of the callback the worker thread invokes on the UI thread; reload says
        /// whether the employee tab must be rebuilt.
        /// </summary>
        delegate void stopLoadHandler(bool reload);
        /// <summary>
        /// Holds the last worker thread started by syncPB_Click; it is only assigned and started.
        /// </summary>
        private Thread m_RefreshEmployeeThread = null;
        private stopLoadHandler stopLoadDelegate;

        /// <summary>
        /// The company and currency list are stored only after InitializeComponent, so no control
        /// shows data until company_form_Load runs.
        /// </summary>
        public company_form(company c,currency_list cl)
        {
            InitializeComponent();
            // Bound once here so RefreshEmployeeList can pass it to Invoke from the worker thread.
            stopLoadDelegate = RefreshEmployeeListStopped;
            this.Icon = pics.solsaLiaIcon;
            m_company = c;
            m_cl = cl;
           
        }
        /// <summary>
        /// Fills currencyImageList, which the tab control and generalListView share, so it must run
        /// before any tab or list item uses an image key.
        /// </summary>
        private void LoadImageList()
        {
            foreach (currency cur in m_cl.currencies)
            {
                // Each currency image is keyed by its short name, the same string used as ImageKey
                // for account tabs, account rows and shop rows.
                currencyImageList.Images.Add(cur.short_name, Tools.GetCurrencyImage(cur.short_name));
            }

            Image tmpImage;
            // Company-type images are keyed "ct_" plus the enum name, the form used for raw
            // material rows and the total Stock row.
            foreach (company_type_enum ct in Enum.GetValues(typeof(company_type_enum)))
            {
                tmpImage=Tools.GetCompanyTypeImage(ct);
                // Types with no image get no key, so rows using that key show no icon.
                if (tmpImage != null)
                {
                    currencyImageList.Images.Add("ct_" + ct.ToString(), tmpImage);
                }
            }


         }
        /// <summary>
        /// Rebuilds the employee tab with one collapsed big_employee_ctrl for each current
        /// employee.
        /// </summary>
        private void RefreshEmployeeTab()
        {
            employeetableLayoutPanelExtended.SuspendLayout();
            // The controls are copied to a list first because disposing a control removes it from
            // the collection being walked.
            foreach(Control ctrl in employeetableLayoutPanelExtended.Controls.Cast<Control>().ToList())
            {
                ctrl.Dispose();
                
            }
            employeetableLayoutPanelExtended.Controls.Clear();
            Custom_Controls.big_employee_ctrl emplCrl;
            foreach (employee e in m_company.employee_list)
            {
                // Only employees whose date_out is null are shown; those with a leaving date are
                // skipped.
                if (e.date_out == null)
                {
                    emplCrl=new Custom_Controls.big_employee_ctrl(m_company, e.id, m_cl);
                    emplCrl.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
                    emplCrl.SetCollapseState(true);
                    employeetableLayoutPanelExtended.Controls.Add(emplCrl);
                }
            }
            
            employeetableLayoutPanelExtended.ResumeLayout();
        }
        /// <summary>
        /// Rebuilds the shop tab with one big_shop_ctrl for each shop in m_company.shops.
        /// </summary>
        private void RefreshShopTab()
        {
            eManager.eManager eManager = new eManager.eManager();
            shopsTableLayoutPanelExtended.SuspendLayout();
            foreach (Control ctrl in shopsTableLayoutPanelExtended.Controls.Cast<Control>().ToList())
            {
                ctrl.Dispose();

            }
            shopsTableLayoutPanelExtended.Controls.Clear();
            Custom_Controls.big_shop_ctrl shopCrl;
            foreach (shop s in m_company.shops)
            {
                shopCrl = new Custom_Controls.big_shop_ctrl(m_company, s.currency, m_cl);
                shopCrl.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
                shopCrl.SetCollapseState(true);
                // Only the shop whose currency matches the default account's currency starts
                // expanded; for example, with a default account in GLD and shops in GLD and
                // another currency, just the GLD panel is open.
                if (eManager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency == s.currency)
                {
                    shopCrl.SetCollapseState(false);
                }
                shopsTableLayoutPanelExtended.Controls.Add(shopCrl);
            }

            shopsTableLayoutPanelExtended.ResumeLayout();
           
        }
         
        /// <summary>
        /// Rebuilds the stock history list, putting each stock entry into a today, yesterday or
        /// earlier group with totals in each group header.
        /// </summary>
        private void RefreshStockTab()
        {
            companyStockListView.BeginUpdate();
            companyStockListView.Items.Clear();
            companyStockListView.Groups.Clear();
            eManager.eManager eManager = new eManager.eManager();
            double volume_inJ,volume_outJ,cost_J, volume_inAJ, volume_outAJ, cost_AJ, volume_inBJ, volume_outBJ = 0;
            volume_inJ = volume_outJ = cost_J = volume_inAJ = volume_outAJ = cost_AJ = volume_inBJ = volume_outBJ = 0;
            ListViewGroup grpJ = new ListViewGroup();
            ListViewGroup grpAJ = new ListViewGroup();
            ListViewGroup grpBJ = new ListViewGroup();
            // Groups are added earliest first, so the list shows earlier entries, then yesterday,
            // then today.
            companyStockListView.Groups.Add(grpBJ);
            companyStockListView.Groups.Add(grpAJ);
            companyStockListView.Groups.Add(grpJ);

            ListViewItem item;
            foreach (stock s in m_company.company_stock)
            {
                item = new ListViewItem();
                item.Text =s.date.ToString("d");
                item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(s.volume_in));
                item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(s.volume_out));
                // The cost column carries the default account's currency, looked up again for each
                // entry.
                item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(s.production_cost) + eManager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency);
                if (s.employee != null)
                {
                    // The employee column is added only when the entry names an employee, so such
                    // rows have one fewer subitem.
                    item.SubItems.Add(eManager.getEmployee(m_company, Guid.Parse(s.employee)).name);
                }
                // Only the date part is compared, so any time on the current day counts as today.
                if (DateTime.Today == s.date.Date)
                {
                    volume_inJ += s.volume_in;
                    volume_outJ += s.volume_out;
                    // Cost is summed weighted by volume in, so it can be divided by total volume
                    // later to give an average cost.
                    cost_J += s.volume_in * s.production_cost;
                    item.Group = grpJ;
                }
                else
                {
                    if (DateTime.Today.AddDays(-1) == s.date.Date)
                    {
                        volume_inAJ += s.volume_in;
                        volume_outAJ += s.volume_out;
                        cost_AJ += s.volume_in * s.production_cost;
                        item.Group = grpAJ;
                    }
                    else
                    {
                        // Any date that is neither today nor yesterday lands here, and no cost is
                        // summed for this group, so its header has no cost.
                        volume_inBJ += s.volume_in;
                        volume_outBJ += s.volume_out;
                        item.Group = grpBJ;
                    }
                }
                // Rows where more came in than went out are shown in bold.
                if (s.volume_out < s.volume_in)
                {
                    item.Font = new Font(item.Font.FontFamily, item.Font.Size, FontStyle.Bold);
                }
                companyStockListView.Items.Add(item);
            }
            // Turns the weighted sum into an average cost per unit; for example, entries of 10 at
            // cost 2 and 30 at cost 4 give (20 + 120) / 40 = 3.5. A zero sum skips the division
            // and shows 0.
            if (cost_J>0)
            {
                cost_J = cost_J / volume_inJ;
            }
            if (cost_AJ>0)
            {
                cost_AJ = cost_AJ / volume_inAJ;
            }
            grpJ.Header = "Today (in=" + solsaLia.eManager.eManager.formatDouble(volume_inJ) + "    out=" + solsaLia.eManager.eManager.formatDouble(volume_outJ) + "    net=" + solsaLia.eManager.eManager.formatDouble(volume_inJ - volume_outJ) + "    cost=" + solsaLia.eManager.eManager.formatDouble(cost_J) + ")";
            grpAJ.Header = "Yesterday (in=" + solsaLia.eManager.eManager.formatDouble(volume_inAJ) + "    out=" + solsaLia.eManager.eManager.formatDouble(volume_outAJ) + "    net=" + solsaLia.eManager.eManager.formatDouble(volume_inAJ - volume_outAJ) + "    cost=" + solsaLia.eManager.eManager.formatDouble(cost_AJ) + ")";
            grpBJ.Header = "Before Today (in=" + solsaLia.eManager.eManager.formatDouble(volume_inBJ) + "    out=" + solsaLia.eManager.eManager.formatDouble(volume_outBJ) + "    net=" + solsaLia.eManager.eManager.formatDouble(volume_inBJ - volume_outBJ) + ")";
            // Every group starts collapsed, so only the headers with their totals are visible
            // until expanded.
            companyStockListView.SetGroupState(ListViewGroupState.Collapsible | ListViewGroupState.Collapsed);
            companyStockListView.EndUpdate();
            
        }
        /// <summary>
        /// Removes the dynamic tabs and creates one tab per account and one per raw material; the
        /// four designer tabs survive because their Tag values start with "static".
        /// </summary>
        private void InitTabs()
        {

            // The tab control is hidden while pages are removed and added, then shown again at the
            // end.
            companyTabControl.Visible = false;

            // A copy of the page list is walked so pages can be removed from the live collection
            // inside the loop.
            foreach (TabPage t in companyTabControl.TabPages.Cast<TabPage>().ToList())
            {
                if (!t.Tag.ToString().StartsWith("static"))
                {
                    companyTabControl.TabPages.Remove(t);
                    t.Dispose();
                }
            }
            TabPage newPage;
            account_ctrl accCtrl;
            foreach (account a in m_company.account_list)
            {
                newPage = new TabPage();
                newPage.Text = "Account " + a.currency;
                // The Tag deliberately does not start with "static", so the next InitTabs call
                // removes and disposes this page.
                newPage.Tag = "account" + a.currency + "Tab";
                newPage.BackColor = Color.White;
                accCtrl=new account_ctrl(m_company,a, m_cl);
                accCtrl.Top = 7;
                accCtrl.Left = 7;
                accCtrl.Width = newPage.Width - 13;
                accCtrl.Height = newPage.Height - 13;
                accCtrl.Margin = new Padding(3, 3, 3, 3);
                accCtrl.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
                newPage.Controls.Add(accCtrl);
                companyTabControl.TabPages.Add(newPage);
                // The image key is the account currency, matching a key added by LoadImageList.
                newPage.ImageKey = a.currency;
            }

            eManager.eManager em;
            TabPage newRawPage;
            raw_ctrl rawCtrl;
            foreach (material_stock ms in m_company.material_list)
            {
                em = new eManager.eManager();
                newRawPage = new TabPage();
                newRawPage.Text = "Raw " + ms.material_type.ToString();
                newRawPage.Tag = "raw" + ms.material_type.ToString() + "Tab";
                newRawPage.BackColor = Color.White;
                // Each raw material control is given the default account's currency, not a
                // per-material one.
                rawCtrl=new raw_ctrl(m_company, em.getAccount(m_company, Guid.Parse(m_company.default_account)).currency, ms.material_type, m_cl);
                rawCtrl.Top = 7;
                rawCtrl.Left = 7;
                rawCtrl.Width = newRawPage.Width - 13;
                rawCtrl.Height = newRawPage.Height - 13;
                rawCtrl.Margin = new Padding(3,3,3,3);
                rawCtrl.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right));
                newRawPage.Controls.Add(rawCtrl);
                companyTabControl.TabPages.Add(newRawPage);

            }
            companyTabControl.Visible = true;
        }
        
        /// <summary>
        /// Rebuilds the add-shop menu and the summary list with Accounts, Company Stock and Company
        /// Shops groups.
        /// </summary>
        private void RefreshGeneralTab()
        {
            eManager.eManager eManager = new eManager.eManager();
            addNewShopToolStripComboBox.Items.Clear();
            shop sh;
            // Only currencies with no shop yet are offered, so after addShop the chosen currency
            // drops out of the menu on the next refresh.
            foreach (currency cu in m_cl.currencies)
            {
                sh = eManager.getShop(m_company, cu.short_name);
                if (sh == null)
                {
                    addNewShopToolStripComboBox.Items.Add(cu.short_name);
                }
            }
            generalListView.BeginUpdate();
            generalListView.Items.Clear();
            generalListView.Groups.Clear();
            ListViewGroup grp = generalListView.Groups.Add("ACCOUNTS", "Accounts");
            double amount, goldAmount, last_amount, last_goldAmount;
            ListViewItem item;
            foreach (account acc in m_company.account_list)
            {
                amount = 0;
                goldAmount = 0;
                last_amount = 0;
                last_goldAmount = 0;
                amount = eManager.getAccountValue(acc);
                // The value at yesterday's date gives the change shown in brackets; for example,
                // 120 now and 100 yesterday shows 20.
                last_amount = eManager.getAccountValue(acc, DateTime.Today.AddDays(-1));
                // Accounts in GLD are already in gold, so their amounts are copied instead of
                // converted.
                if (acc.currency != "GLD")
                {
                    goldAmount = (eManager.currencyToGOLD(m_cl, acc.currency, amount));
                    last_goldAmount = (eManager.currencyToGOLD(m_cl, acc.currency, last_amount));
                }
                else
                {
                    goldAmount = amount;
                    last_goldAmount = last_amount;
                }
                item = new ListViewItem();
                item.Group = grp;
                item.ImageKey = acc.currency;
                item.Text = "Account " + acc.currency;
                item.SubItems.Add("");
                item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(amount) + acc.currency + " (" + solsaLia.eManager.eManager.formatDouble(amount - last_amount) + ")");
                item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(goldAmount) + "G (" + solsaLia.eManager.eManager.formatDouble(goldAmount - last_goldAmount) + ")");
                // The default account row is shown in bold.
                if (acc.id == m_company.default_account)
                {
                    item.Font = new Font(item.Font.FontFamily, item.Font.Size, FontStyle.Bold);
                }
                generalListView.Items.Add(item);
            }
            generalListView.EndUpdate();

            //**************** STOCK ************************
            grp = generalListView.Groups.Add("STOCK", "Company Stock");
            double nbVal;
            double goldVal;
            double goldAmountConvert;
            double val;
            foreach (material_stock ms in m_company.material_list)
            {
                nbVal = eManager.getMaterialCount(m_company, ms.material_type);
                val = eManager.getMaterialValue(m_company, ms.material_type);
                // The material value is taken as being in the default account's currency when
                // converted to gold.
                goldAmountConvert = eManager.currencyToGOLD(m_cl, eManager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency, val);

                item = new ListViewItem();
                item.Group = grp;
                item.ImageKey = "ct_"+ms.material_type.ToString();
                item.Text = "Raw " + ms.material_type.ToString();
                item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(nbVal)+" items");
                item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(val) + eManager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency);
                item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(goldAmountConvert) + "G");
                generalListView.Items.Add(item);                
            }
            // A final total row covers the whole stock, using the company type's image.
            nbVal = eManager.getStockCount(m_company);
            val = eManager.getStockValue(m_company);
            goldAmountConvert = eManager.currencyToGOLD(m_cl, eManager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency, val);
            item = new ListViewItem();
            item.Group = grp;
            item.ImageKey = "ct_" + m_company.type.ToString();
            item.Text = "Stock";
            item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(nbVal) + " items");
            item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(val) + eManager.getAccount(m_company, Guid.Parse(m_company.default_account)).currency);
            item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(goldAmountConvert) + "G");
            generalListView.Items.Add(item);
            //********************* SHOPS ************************
            grp = generalListView.Groups.Add("SHOPS", "Company Shops");
            double stockVal;
            double valGold;
            foreach (shop s in m_company.shops)
            {
                // The shop item count is printed as is, without formatDouble.
                nbVal = eManager.getShopStock(m_company, s.currency);
                val = eManager.getShopValue(m_company, s.currency);
                valGold = eManager.currencyToGOLD(m_cl, s.currency, val);
                item = new ListViewItem();
                item.ImageKey = s.currency;
                item.Group = grp;
                item.Text = "Shop " + s.currency;
                item.SubItems.Add(nbVal+" items");
                item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(val) + s.currency);
                item.SubItems.Add(solsaLia.eManager.eManager.formatDouble(valGold) + "G");
                generalListView.Items.Add(item);
            }
            // Groups can be collapsed but, unlike the stock list, start expanded.
            generalListView.SetGroupState(ListViewGroupState.Collapsible);
        }
        /// <summary>
        /// Adds one chart point for each item returned by getCompanyAccountChartValue, with the
        /// date on X and the value on Y, to the single designer series; points are appended, not
        /// replaced.
        /// </summary>
        public void InitGraph()
        {
            eManager.eManager gEmanager = new eManager.eManager();
            List<ChartItem> data = gEmanager.getCompanyAccountChartValue(m_company, m_cl);
            var series = companyChart.Series[0];
            foreach (ChartItem serie in data)
            {
                series.Points.AddXY(serie.date, serie.volume);

            }
        }
        /// <summary>
        /// Clears the series before InitGraph so repeated refreshes don't pile up duplicate points.
        /// </summary>
        public void refreshGraph()
        {
            companyChart.Series[0].Points.Clear();
            InitGraph();
        }
        private void refreshAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshAll();
        }
        /// <summary>
        /// Rebuilds the summary, chart, stock list and dynamic tabs; the employee and shop tabs are
        /// not rebuilt here.
        /// </summary>
        public void RefreshAll(){
            RefreshGeneralTab();
            refreshGraph();
            RefreshStockTab();
            InitTabs();
        }
        /// <summary>
        /// Creates a shop in the selected currency, then rebuilds the tabs, the summary and the
        /// chart so the new shop appears and its currency leaves the menu.
        /// </summary>
        private void addNewShopToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            eManager.eManager eManager = new eManager.eManager();
            eManager.addShop(m_company, addNewShopToolStripComboBox.Text, 0);
            InitTabs();
            RefreshGeneralTab();
            refreshGraph();
        }
        /// <summary>
        /// Sets customized_point only when the dialog returns OK and the text parses as an integer;
        /// otherwise the value is left as it was.
        /// </summary>
        private void updateCustomizationCmd_Click(object sender, EventArgs e)
        {
            string input = "";
            int tmpInt;
            if (Tools.InputBox("Modify Custom Points", "New custom points", ref input)==DialogResult.OK)
            {
                if(Int32.TryParse(input, out tmpInt))
                {
                   m_company.customized_point = tmpInt;
                }
            }
        }
        /// <summary>
        /// The dialog is modal, so the refresh calls run only after it closes, whatever its result.
        /// </summary>
        private void addNewAccountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            add_new_account_form frm = new add_new_account_form(m_company, m_cl);
            frm.ShowDialog();
            RefreshGeneralTab();
            refreshGraph();
            InitTabs();
        }
        private void refreshAllToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            RefreshGeneralTab();
            refreshGraph();
            InitTabs();
        }
        /// <summary>
        /// Builds a web address from the company name, with spaces turned into hyphens, and its
        /// api_id, escapes it, and opens it with the system's default handler.
        /// </summary>
        private void lblCompanyNameLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string eUrl = "http://economy.erepublik.com/en/company/" + m_company.name.Replace(" ", "-") + "/" + m_company.api_id;
            eUrl = Uri.EscapeUriString(eUrl);
            Process.Start(eUrl);
        }
        private void company_form_Load(object sender, EventArgs e)
        {
            // A null or empty API id prompts the user once; a cancelled prompt leaves the id
            // unchanged.
            if (m_company.api_id == null || m_company.api_id == "")
            {
                string input = "";

                if (Tools.InputBox("eAPI - " + m_company.name + " company ID", "We don't have your company api ID. Please enter it :", ref input) == DialogResult.OK)
                {
                    m_company.api_id = input;
                }
            }
            this.Text = m_company.name;
            lblCompanyNameLink.Text = m_company.name;
            if (m_company.api_id == null)
            {
                lblCompanyNameLink.Enabled = false;
            }
            companyTypePictureBox.Image = Tools.GetCompanyTypeImage(m_company.type);
            company_detailPanel.Visible = false;
            // The customization panel is shown only for non-material company types.
            if(solsaLiaRules.isMaterialCompanyType(m_company.type)==false)
            {
                customLevelPB.Image = Tools.GetCustomLevelImage(m_company.customized_level);
                company_detailPanel.Visible = true;
            }
            
            // LoadImageList comes first so the image keys used by the tabs and list rows already
            // exist.
            LoadImageList();
            InitTabs();
            RefreshGeneralTab();
            InitGraph();
            RefreshStockTab();
            RefreshEmployeeTab();
            RefreshShopTab();
        }
        /// <summary>
        /// Runs on the worker thread started by syncPB_Click with the company API id as its
        /// argument, and always ends by invoking stopLoadDelegate on the UI thread, also on error.
        /// </summary>
        private void RefreshEmployeeList(object o)
        {
            try
            {
                api eApi = new api();
                List<string> employee_list = eApi.loadCompanyEmployeeListFromWeb((string)o);
                bool found = false;
                
                eManager.eManager eManager = new eManager.eManager();
                employee empl;
                apiEmployee emplApi;
                foreach (string empl_id in employee_list)
                {
                    // An employee already on record with no leaving date is skipped; one not
                    // found, or found with a leaving date, is added as a new record below.
                    empl = eManager.getEmployeeByApiId(m_company, empl_id, true);
                    if (empl != null)
                    {
                        if (empl.date_out == null)
                        {
                            continue;

                        }
                    }
                    emplApi = eApi.loadCitizenFromWeb(empl_id, "");
                    empl = new employee();
                    // Each added employee gets a fresh GUID as id and the current time as start
                    // date.
                    empl.id = Guid.NewGuid().ToString();
                    empl.name = emplApi.name;
                    empl.date_in = DateTime.Now;
                    empl.api_id = empl_id;
                    m_company.employee_list.Add(empl);
                    found = true;
                }
                if (found == true)
                {
                    System.Windows.Forms.MessageBox.Show("You have new employee.", "Employee Synchronization", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // true makes RefreshEmployeeListStopped rebuild the employee tab; the other
                    // branches pass false and only restore the icon and cursor.
                    this.Invoke(stopLoadDelegate, new Object[] { true });
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("You have no new employee.", "Employee Synchronization", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                     this.Invoke(stopLoadDelegate, new Object[] { false });
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error loading company : "+ex.Message, "Employee Synchronization", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Invoke(stopLoadDelegate, new Object[] { false});
            }

        }
        /// <summary>
        /// Runs on the UI thread, either through Invoke from the worker or directly from
        /// syncPB_Click.
        /// </summary>
        private void RefreshEmployeeListStopped(bool reload)
        {
            if(reload){
                RefreshEmployeeTab();
            }
            // Puts back the icon and cursor that syncPB_Click changed before starting.
            syncPB.Image = pics.button_synchronize;
            this.Cursor = Cursors.Default;
        }
        [FeatureAttribute("API.RefreshEmployeeList")]
        private void syncPB_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            syncPB.Image = pics.LOADER_SMALL;
            // The worker thread is started only when an API id is known; without one the icon
            // and cursor are put back at once.
            if (m_company.api_id != null && m_company.api_id != "")
            {
                // The API id passes as the thread's object argument, which RefreshEmployeeList
                // casts back to a string.
                m_RefreshEmployeeThread = new Thread(new ParameterizedThreadStart(this.RefreshEmployeeList));
                m_RefreshEmployeeThread.Start(m_company.api_id);
            }
            else
            {
                RefreshEmployeeListStopped(false);
            }
           
        }
    }
}
