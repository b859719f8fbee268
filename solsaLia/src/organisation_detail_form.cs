/*
 * Shows one organisation's accounts. A General tab lists each account's balance in its own
 * currency and in gold, each with the change since yesterday, above a chart of values from
 * getOrganisationAccountChartValue, and each account gets its own tab holding an account_ctrl. The
 * constructor loads the currency icons first, since tab pages and list items find their icon by
 * currency code in that image list, then builds the tabs, the General list and the chart. The
 * list's context menu offers a new account in currencies for which getAccount returns null, plus a
 * full refresh; both paths end in RefreshAll, which rebuilds all three views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;

// objects
using solsaLia.eObj;

// manager
using solsaLia.eManager;

namespace solsaLia
{
    public class organisation_detail_form : Form
    {
        #region compant_variables
        /// <summary>
        /// The organisation shown; its account_list drives both the General rows and the account
        /// tabs.
        /// </summary>
        private organisation m_org;
        /// <summary>
        /// The currency list used for icons, the new-account menu and gold conversion, and passed
        /// on to each account_ctrl and to the chart query.
        /// </summary>
        private currency_list m_cl;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl companyTabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private ListViewExtended generalListView;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.DataVisualization.Charting.Chart companyChart;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ContextMenuStrip companyContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addNewAccountToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox newAccountToolStripComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem refreshAllToolStripMenuItem;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.ImageList currencyImageList;

        public organisation_detail_form(organisation o, currency_list cl)
        {
            InitializeComponent();
            
            m_org = o;

            m_cl = cl;

            this.Text = m_org.name;
            lblCompanyName.Text = m_org.name;

            LoadImageList();
            RefreshTabs();
            RefreshGeneralTab();
            InitGraph();
        }

        private void LoadImageList()
        {
            foreach (currency c in m_cl.currencies)
            {
                // Icons are keyed by short name; tab pages and General rows use the account's
                // currency as ImageKey, so an account currency with no matching key shows no icon.
                currencyImageList.Images.Add(c.short_name, solsaLia.Tools.GetCurrencyImage(c.short_name));
            }
        }

        /// <summary>
        /// Keeps the General page and removes the account pages from the end, so each RemoveAt
        /// index stays valid. With 3 pages it removes indices 2, then 1. The control stays hidden
        /// while it is rebuilt.
        /// </summary>
        private void RefreshTabs()
        {
            companyTabControl.Visible = false;

            for (int i = companyTabControl.TabCount ; i > 1; i--)
            {
                TabPage removed = companyTabControl.TabPages[i-1];
                companyTabControl.TabPages.RemoveAt(i-1);
                // Removing a page from TabPages does not dispose it, so it is disposed here along
                // with its account_ctrl.
                removed.Dispose();
            }

            TabPage p;
            account_ctrl accountCtrl;

            foreach (account a in m_org.account_list)
            {
                p = new TabPage();

                p.Text = "Account " + a.currency;
                p.BackColor = Color.White;

                accountCtrl = new account_ctrl(m_org, a, m_cl);
                // With Left 7 and a width of the page width less 13, the control ends 6 pixels
                // short of the right edge. For example, a 200-wide page gives width 187, ending at
                // 194. Anchoring on all sides keeps those gaps as the page resizes.
                accountCtrl.Top = 7;
                accountCtrl.Left = 7;
                accountCtrl.Width = p.Width - 13;
                accountCtrl.Height = p.Height - 13;
                accountCtrl.Margin = new Padding(3, 3, 3, 3);
                accountCtrl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                p.Controls.Add(accountCtrl);

                companyTabControl.TabPages.Add(p);

                // The key is the account's currency code, resolved through the tab control's
                // currencyImageList.
                p.ImageKey = a.currency;
            }

            companyTabControl.Visible = true;
        }

        private void RefreshGeneralTab()
        {
            eManager.eManager em = new eManager.eManager();

            // fill menu
            newAccountToolStripComboBox.Items.Clear();

            foreach (currency c in m_cl.currencies)
            {
                // A currency goes into the menu only when getAccount returns null for it in this
                // organisation.
                account accountCurrency = em.getAccount(m_org, c.short_name);

                if (accountCurrency == null)
                {
                    // add currency in menu
                    newAccountToolStripComboBox.Items.Add(c.short_name);
                    
                }
                    
            }

            // fill general listview
            generalListView.BeginUpdate();

            // Items and groups are both cleared because this runs again from RefreshAll; otherwise
            // rows and a second ACCOUNTS group would pile up.
            generalListView.Items.Clear();
            generalListView.Groups.Clear();

            #region accounts
            ListViewGroup accountGroup = generalListView.Groups.Add("ACCOUNTS", "Accounts");

            double currencyValue;
            double goldValue;
            double currencyValueY;
            double goldValueY;

            foreach (account a in m_org.account_list)
            {
                currencyValue = 0.0;
                goldValue = 0.0;
                currencyValueY = 0.0;
                goldValueY = 0.0;

                currencyValue = em.getAccountValue(a);
                // Yesterday's value for the same account, so each row can show the change since
                // then.
                currencyValueY = em.getAccountValue(a, DateTime.Today.AddDays(-1));

                // GLD accounts are already in gold, so their values are used as they are; other
                // currencies go through currencyToGOLD with the currency list.
                if (a.currency != "GLD")
                {
                    goldValue = em.currencyToGOLD(m_cl, a.currency, currencyValue);
                    goldValueY = em.currencyToGOLD(m_cl, a.currency, currencyValueY);
                }
                else
                {
                    goldValue = currencyValue;
                    goldValueY = currencyValueY;
                }

                ListViewItem accountItem = new ListViewItem();

                accountItem.ImageKey = a.currency;
                accountItem.Group = accountGroup;
                accountItem.Text = "Account " + a.currency;
                // The empty second column pushes the amounts into the third and fourth columns,
                // which are right-aligned. For a USD account at 120 today and 100 yesterday, the
                // third column reads the formatted 120, then USD, then the formatted 20 in
                // parentheses; the fourth does the same for gold with a G.
                accountItem.SubItems.Add("");
                accountItem.SubItems.Add(eManager.eManager.formatDouble(currencyValue) + a.currency + " (" + eManager.eManager.formatDouble(currencyValue - currencyValueY) + ")");
                accountItem.SubItems.Add(eManager.eManager.formatDouble(goldValue) + "G (" + eManager.eManager.formatDouble(goldValue - goldValueY) + ")");

                generalListView.Items.Add(accountItem);
            }

            generalListView.EndUpdate();

            generalListView.SetGroupState(ListViewGroupState.Collapsible);
            #endregion
        }

        #region companyChart

        public void InitGraph()
        {
            eManager.eManager em = new eManager.eManager();

            List<ChartItem> dataValues = em.getOrganisationAccountChartValue(m_org, m_cl);

            // Only the first series receives points: the single line series set up in
            // InitializeComponent.
            Series series = companyChart.Series[0];

            foreach (ChartItem i in dataValues)
            {
                // Each point puts the item's date on X and its volume on Y; points are appended,
                // so refreshGraph clears the series before calling this again.
                series.Points.AddXY(i.date, new object[] { i.volume });
            }
        }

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
        /// Rebuilds the General list and menu, the chart and the account tabs from the current
        /// state of m_org.
        /// </summary>
        public void RefreshAll()
        {
            RefreshGeneralTab();
            refreshGraph();
            RefreshTabs();
        }

        #endregion

        private void newAccountToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            eManager.eManager em = new eManager.eManager();
            
            string baseValue = "";
            // The chosen currency code, read before the dialog opens.
            string currencyValue = newAccountToolStripComboBox.Text;

            // Cancelling the dialog adds nothing.
            if (Tools.InputBox("Add new account to company", "Base account value", ref baseValue) == DialogResult.OK)
            {
                // Commas become dots before parsing, so "12,5" is handed to ParseDouble as "12.5".
                baseValue = baseValue.Replace(",", ".");
                // Text that is not a number adds no account.
                double d = Tools.ParseDouble(baseValue);
                if (double.IsNaN(d))
                    return;

                // insert account
                em.addAccount(m_org, currencyValue, d);

                // RefreshAll rebuilds the menu as well, so it is recomputed with the new account
                // in place.
                RefreshAll();
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the context menu and the image list, before
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.companyTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.companyChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.generalListView = new ListViewExtended();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.companyContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNewAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newAccountToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.currencyImageList = new System.Windows.Forms.ImageList(this.components);
            this.companyTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.companyChart)).BeginInit();
            this.companyContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // companyTabControl
            // 
            this.companyTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.companyTabControl.Controls.Add(this.tabPage1);
            this.companyTabControl.ImageList = this.currencyImageList;
            this.companyTabControl.Location = new System.Drawing.Point(13, 69);
            this.companyTabControl.Name = "companyTabControl";
            this.companyTabControl.SelectedIndex = 0;
            this.companyTabControl.Size = new System.Drawing.Size(765, 531);
            this.companyTabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.companyChart);
            this.tabPage1.Controls.Add(this.generalListView);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(757, 505);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            // 
            // companyChart
            // 
            this.companyChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.companyChart.ChartAreas.Add(chartArea1);
            this.companyChart.Location = new System.Drawing.Point(7, 372);
            this.companyChart.Name = "companyChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.IsVisibleInLegend = false;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.Name = "Series1";
            series1.ToolTip = "#VAL{N2}";
            this.companyChart.Series.Add(series1);
            this.companyChart.Size = new System.Drawing.Size(744, 127);
            this.companyChart.TabIndex = 1;
            this.companyChart.Text = "companyChart";
            // 
            // generalListView
            // 
            this.generalListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.generalListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader7,
            this.columnHeader5,
            this.columnHeader6});
            this.generalListView.ContextMenuStrip = this.companyContextMenuStrip;
            this.generalListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.generalListView.Location = new System.Drawing.Point(7, 7);
            this.generalListView.Name = "generalListView";
            this.generalListView.Size = new System.Drawing.Size(744, 359);
            this.generalListView.SmallImageList = this.currencyImageList;
            this.generalListView.TabIndex = 0;
            this.generalListView.UseCompatibleStateImageBehavior = false;
            this.generalListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 158;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 150;
            // 
            // columnHeader6
            // 
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 130;
            // 
            // companyContextMenuStrip
            // 
            this.companyContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewAccountToolStripMenuItem,
            this.toolStripSeparator3,
            this.refreshAllToolStripMenuItem});
            this.companyContextMenuStrip.Name = "companyContextMenuStrip";
            this.companyContextMenuStrip.Size = new System.Drawing.Size(172, 54);
            // 
            // addNewAccountToolStripMenuItem
            // 
            this.addNewAccountToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newAccountToolStripComboBox});
            this.addNewAccountToolStripMenuItem.Name = "addNewAccountToolStripMenuItem";
            this.addNewAccountToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.addNewAccountToolStripMenuItem.Text = "Add New Account";
            // 
            // newAccountToolStripComboBox
            // 
            this.newAccountToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.newAccountToolStripComboBox.Name = "newAccountToolStripComboBox";
            this.newAccountToolStripComboBox.Size = new System.Drawing.Size(121, 23);
            this.newAccountToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.newAccountToolStripComboBox_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(168, 6);
            // 
            // refreshAllToolStripMenuItem
            // 
            this.refreshAllToolStripMenuItem.Name = "refreshAllToolStripMenuItem";
            this.refreshAllToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.refreshAllToolStripMenuItem.Text = "Refresh All";
            this.refreshAllToolStripMenuItem.Click += new System.EventHandler(this.refreshAllToolStripMenuItem_Click);
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyName.Location = new System.Drawing.Point(69, 24);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(195, 25);
            this.lblCompanyName.TabIndex = 21;
            this.lblCompanyName.Text = "lblCompanyName";
            // 
            // currencyImageList
            // 
            this.currencyImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.currencyImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.currencyImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // organisation_detail_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(790, 612);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.companyTabControl);
            this.Name = "organisation_detail_form";
            this.Text = "company";
            this.companyTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.companyChart)).EndInit();
            this.companyContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
