/*
 * Lists every currency in the shared currency list with its latest rate and that rate's date, and
 * refreshes the rates on a worker thread. The refresh button starts a thread that runs
 * refreshCurrencies on the list. Meanwhile the form switches to a progress view through delegates
 * run with Invoke, and the label shows each currency short name passed back through refreshPG.
 * When the thread ends, the list is reloaded and the buttons come back. Closing is held off while
 * the thread is alive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

// objects
using solsaLia.eObj;

// manager
using solsaLia.eManager;

namespace solsaLia
{
    public class currencies_form : Form
    {
        /* variables */
        public currency_list m_cl;

        // delegates
        private delegate void refreshCurrentCurrencyHandler(string short_currency);
        private delegate void startRefreshHandler();
        private delegate void stopRefreshHandler();

        // delegates instance
        private startRefreshHandler startRefreshDelegate;
        private stopRefreshHandler stopRefreshDelegate;
        private refreshCurrentCurrencyHandler refreshCurrentCurrencyDelegate;

        // thread for refresh currency
        Thread m_RefreshRateThread;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView currencieslistView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button refreshRateCmd;
        private System.Windows.Forms.ProgressBar refreshProgressBar;
        private System.Windows.Forms.Label currencyLbl;
        private System.Windows.Forms.Button closeCmd;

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
            this.currencieslistView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.refreshRateCmd = new System.Windows.Forms.Button();
            this.refreshProgressBar = new System.Windows.Forms.ProgressBar();
            this.currencyLbl = new System.Windows.Forms.Label();
            this.closeCmd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // currencieslistView
            // 
            this.currencieslistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.currencieslistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.currencieslistView.Location = new System.Drawing.Point(13, 13);
            this.currencieslistView.Name = "currencieslistView";
            this.currencieslistView.Size = new System.Drawing.Size(368, 441);
            this.currencieslistView.TabIndex = 0;
            this.currencieslistView.UseCompatibleStateImageBehavior = false;
            this.currencieslistView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Currency";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Rate";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Last Updated";
            this.columnHeader3.Width = 200;
            // 
            // refreshRateCmd
            // 
            this.refreshRateCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshRateCmd.Location = new System.Drawing.Point(13, 461);
            this.refreshRateCmd.Name = "refreshRateCmd";
            this.refreshRateCmd.Size = new System.Drawing.Size(182, 23);
            this.refreshRateCmd.TabIndex = 1;
            this.refreshRateCmd.Text = "Refresh Rate";
            this.refreshRateCmd.UseVisualStyleBackColor = true;
            this.refreshRateCmd.Click += new System.EventHandler(this.refreshRateCmd_Click);
            // 
            // refreshProgressBar
            // 
            this.refreshProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshProgressBar.Enabled = false;
            this.refreshProgressBar.Location = new System.Drawing.Point(13, 462);
            this.refreshProgressBar.Name = "refreshProgressBar";
            this.refreshProgressBar.Size = new System.Drawing.Size(291, 22);
            this.refreshProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.refreshProgressBar.TabIndex = 2;
            this.refreshProgressBar.Visible = false;
            // 
            // currencyLbl
            // 
            this.currencyLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.currencyLbl.Location = new System.Drawing.Point(310, 461);
            this.currencyLbl.Name = "currencyLbl";
            this.currencyLbl.Size = new System.Drawing.Size(70, 23);
            this.currencyLbl.TabIndex = 3;
            this.currencyLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.currencyLbl.Visible = false;
            // 
            // closeCmd
            // 
            this.closeCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeCmd.Location = new System.Drawing.Point(202, 461);
            this.closeCmd.Name = "closeCmd";
            this.closeCmd.Size = new System.Drawing.Size(179, 23);
            this.closeCmd.TabIndex = 4;
            this.closeCmd.Text = "Close";
            this.closeCmd.UseVisualStyleBackColor = true;
            this.closeCmd.Click += new System.EventHandler(this.closeCmd_Click);
            // 
            // currencies_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 495);
            this.ControlBox = false;
            this.Controls.Add(this.currencieslistView);
            this.Controls.Add(this.refreshProgressBar);
            this.Controls.Add(this.currencyLbl);
            this.Controls.Add(this.refreshRateCmd);
            this.Controls.Add(this.closeCmd);
            this.Name = "currencies_form";
            this.Text = "currencies_form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.currencies_form_FormClosing);
            this.ResumeLayout(false);

        }
        #endregion

        public currencies_form(ref currency_list cl)
        {
            InitializeComponent();

            // The same list object is later handed to the worker thread, so the refresh works on
            // this list and RefreshCurrencyList reads from it.
            m_cl = cl;
            
            // Rows are filled at once so the form opens showing the last known rates.
            RefreshCurrencyList();
        }

        private void RefreshCurrencyList()
        {
            // Cleared first because this runs both at construction and again from stopRefresh;
            // without it each refresh would append a second copy of every row.
            currencieslistView.Items.Clear();

            eManager.eManager em;
            ListViewItem lvItem;
            currency_value cvValue;

            foreach (currency c in m_cl.currencies)
            {
                // currency manager
                em = new eManager.eManager();

                lvItem = new ListViewItem();

                lvItem.Text = c.short_name;

                // The value and date from this call fill the Rate and Last Updated columns, after
                // the currency short name.
                cvValue = em.getLastCurrencyValue(c);

                lvItem.SubItems.Add(cvValue.value.ToString());
                lvItem.SubItems.Add(cvValue.date.ToString());

                currencieslistView.Items.Add(lvItem);
            }
        }

        #region Thread refresh rate

        private void refreshRateCmd_Click(object sender, EventArgs e)
        {
            // The delegates are built before the thread starts because refreshRateProc and
            // refreshPG invoke them from that thread.
            startRefreshDelegate = new startRefreshHandler(startRefresh);
            stopRefreshDelegate = new stopRefreshHandler(stopRefresh);
            refreshCurrentCurrencyDelegate = new refreshCurrentCurrencyHandler(refreshCurrentCurrency);

            // A second refresh cannot start while one runs, since startRefresh hides this button
            // until stopRefresh shows it again.
            m_RefreshRateThread = new Thread(new ParameterizedThreadStart(refreshRateProc));

            m_RefreshRateThread.Start(m_cl);
        }

        private void refreshRateProc(object o)
        {
            // Invoke blocks this worker until the UI thread has run startRefresh, so the progress
            // view is up before the refresh work begins; controls may only be touched on the UI
            // thread.
            this.Invoke(startRefreshDelegate);

            currency_list cl = (currency_list)o;

            eManager.eManager em = new eManager.eManager();

            // refreshPG is handed over as the progress callback, so each update it receives
            // reaches the label.
            em.refreshCurrencies(ref cl, new eManager.eManager.updateCaller(refreshPG));

            this.Invoke(stopRefreshDelegate);
        }

        /// <summary>
        /// Runs on whichever thread calls it; Invoke moves the label update onto the UI thread and
        /// waits for it to finish.
        /// </summary>
        public void refreshPG(string short_currency)
        {
            Invoke(refreshCurrentCurrencyDelegate, new object[] { short_currency});
        }

        private void refreshCurrentCurrency(string short_currency)
        {
            currencyLbl.Text = short_currency;
        }

        private void startRefresh()
        {
            // The wait cursor and hidden buttons stay until stopRefresh; the progress bar sits
            // where the refresh button was, so it takes that button's place.
            Cursor = Cursors.WaitCursor;

            closeCmd.Visible = false;
            refreshRateCmd.Visible = false;
            refreshProgressBar.Visible = true;
            refreshProgressBar.Enabled = true;
            currencyLbl.Visible = true;
        }

        private void stopRefresh()
        {
            // The list is reloaded before the buttons return, so it already shows the new rates.
            RefreshCurrencyList();

            refreshProgressBar.Enabled = false;
            refreshProgressBar.Visible = false;
            refreshRateCmd.Visible = true;
            closeCmd.Visible = true;

            currencyLbl.Visible = false;

            Cursor = Cursors.Default;
        }
        #endregion


        /// <summary>
        /// Closing is refused while the worker is alive, waiting on the feed included. The thread
        /// is null until the first refresh.
        /// </summary>
        private void currencies_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_RefreshRateThread != null)
            {
                if (m_RefreshRateThread.IsAlive)
                    e.Cancel = true;
            }
        }

        private void closeCmd_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which cancels while the refresh thread is alive;
            // ControlBox is off, so this button is the form's own way to close.
            Close();
        }

    }
}
