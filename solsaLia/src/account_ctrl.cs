/*
 * Shows one account in a tab and lets the user transfer from it or set its balance. Each
 * constructor stores the owner, the account and the currency list, builds the controls, then fills
 * them through RefreshAccount, which reads everything anew from the account and eManager. The
 * transfer and adjust buttons each open a dialog and then call RefreshAccount whatever the dialog
 * returned, so the list, label and chart show the account as it stands after the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using solsaLia.eManager;
using solsaLia.eObj;

namespace solsaLia
{
    /// <summary>
    /// One account's tab: its transactions, its balance in its currency and in gold, and the month
    /// chart. Exactly one of m_company and m_org is set, depending on which constructor ran.
    /// </summary>
    public class account_ctrl : UserControl
    {
        /// <summary>
        /// Only one of these two is non-null; transferCmd_Click tests m_company to pick the
        /// transfert_form constructor.
        /// </summary>
        private company m_company;
        private organisation m_org;
        private account m_account;
        private currency_list m_cl;

        private Label balanceLbl;
        private Button transferCmd;
        private Button adjustCmd;
        private ListView transactionListView;
        private System.Windows.Forms.DataVisualization.Charting.Chart accountChart;

        public account_ctrl(company company, account account, currency_list cl)
        {
            m_company = company;
            m_account = account;
            m_cl = cl;
            // The controls must exist before RefreshAccount fills them.
            InitializeComponent();
            RefreshAccount();
        }

        public account_ctrl(organisation organisation, account account, currency_list cl)
        {
            m_org = organisation;
            m_account = account;
            m_cl = cl;
            InitializeComponent();
            RefreshAccount();
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.balanceLbl = new Label();
            this.transferCmd = new Button();
            this.adjustCmd = new Button();
            this.transactionListView = new ListView();
            this.accountChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.SuspendLayout();
            // 
            // balanceLbl
            // 
            this.balanceLbl.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.balanceLbl.Location = new Point(3, 8);
            this.balanceLbl.Name = "balanceLbl";
            this.balanceLbl.Size = new Size(400, 20);
            // 
            // transferCmd
            // 
            this.transferCmd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.transferCmd.Location = new Point(510, 5);
            this.transferCmd.Name = "transferCmd";
            this.transferCmd.Size = new Size(75, 23);
            this.transferCmd.Text = "Transfer";
            this.transferCmd.Click += new EventHandler(this.transferCmd_Click);
            // 
            // adjustCmd
            // 
            this.adjustCmd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.adjustCmd.Location = new Point(591, 5);
            this.adjustCmd.Name = "adjustCmd";
            this.adjustCmd.Size = new Size(75, 23);
            this.adjustCmd.Text = "Adjust";
            this.adjustCmd.Click += new EventHandler(this.adjustCmd_Click);
            // 
            // transactionListView
            // 
            this.transactionListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.transactionListView.Columns.Add("Date", 130);
            this.transactionListView.Columns.Add("Type", 90);
            this.transactionListView.Columns.Add("Value", 100, HorizontalAlignment.Right);
            this.transactionListView.Columns.Add("Info", 250);
            this.transactionListView.FullRowSelect = true;
            this.transactionListView.Location = new Point(3, 34);
            this.transactionListView.Name = "transactionListView";
            this.transactionListView.Size = new Size(663, 200);
            this.transactionListView.View = View.Details;
            // 
            // accountChart
            // 
            this.accountChart.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            chartArea1.Name = "ChartArea1";
            this.accountChart.ChartAreas.Add(chartArea1);
            this.accountChart.Location = new Point(3, 240);
            this.accountChart.Name = "accountChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
            series1.Name = "Series1";
            this.accountChart.Series.Add(series1);
            this.accountChart.Size = new Size(663, 160);
            // 
            // account_ctrl
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.balanceLbl);
            this.Controls.Add(this.transferCmd);
            this.Controls.Add(this.adjustCmd);
            this.Controls.Add(this.transactionListView);
            this.Controls.Add(this.accountChart);
            this.Name = "account_ctrl";
            this.Size = new Size(669, 403);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clears the list and the chart before refilling them, so calling it twice gives the same
        /// view, not doubled rows.
        /// </summary>
        public void RefreshAccount()
        {
            eManager.eManager em = new eManager.eManager();

            transactionListView.BeginUpdate();
            transactionListView.Items.Clear();
            foreach (transaction t in m_account.transaction_list)
            {
                ListViewItem item = new ListViewItem(t.Date.ToString("g"));
                item.SubItems.Add(t.Type.ToString());
                item.SubItems.Add(eManager.eManager.formatDouble(t.Value) + m_account.currency);
                item.SubItems.Add(t.info);
                transactionListView.Items.Add(item);
            }
            transactionListView.EndUpdate();

            double balance = em.getAccountValue(m_account);
            // The label holds the balance in the account's currency, then the same amount
            // converted by currencyToGOLD against m_cl, suffixed G.
            balanceLbl.Text = eManager.eManager.formatDouble(balance) + m_account.currency + "    " + eManager.eManager.formatDouble(em.currencyToGOLD(m_cl, m_account.currency, balance)) + "G";

            accountChart.Series[0].Points.Clear();
            foreach (ChartItem ci in em.getAccountChartValue(m_account, m_cl))
            {
                accountChart.Series[0].Points.AddXY(ci.date, ci.volume);
            }
        }

        private void transferCmd_Click(object sender, EventArgs e)
        {
            transfert_form frm = m_company != null ? new transfert_form(m_company, m_account, m_cl) : new transfert_form(m_org, m_account, m_cl);
            frm.ShowDialog();
            RefreshAccount();
        }

        private void adjustCmd_Click(object sender, EventArgs e)
        {
            eManager.eManager em = new eManager.eManager();
            // The prompt starts at the current balance, so OK without editing passes that same
            // value again.
            string input = eManager.eManager.formatDouble(em.getAccountValue(m_account));
            if (Tools.InputBox("Adjust " + m_account.name, "New balance", ref input) == DialogResult.OK)
            {
                // Text that is not a number leaves the account as it was.
                double value = Tools.ParseDouble(input);
                // For example "12,5" parses to 12.5, which is passed to adjustAccount.
                if (!double.IsNaN(value))
                    em.adjustAccount(m_account, value);
            }
            RefreshAccount();
        }
    }
}
