/*
 * Shows one shop of the company, found by its currency, as a block that can be collapsed.
 * RefreshShop reads the shop, its stock, value and price through the manager and rebuilds the
 * header, the list of stock lots and the sales chart. The put on sale, sell and close buttons each
 * call the manager, then RefreshShop. The value is shown in the shop currency and also converted
 * to gold through the currency list kept from the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using solsaLia.eManager;
using solsaLia.eObj;

namespace solsaLia.Custom_Controls
{
    /// <summary>
    /// One shop in the company window: a header with its stock, value and price that stays when
    /// collapsed, and when expanded the shop's actions, its lots and the chart of its sales.
    /// </summary>
    public class big_shop_ctrl : UserControl
    {
        private const int HEADER_HEIGHT = 40;
        /// <summary>
        /// Room for the lot list (y 75 to 175) and the chart (y 181 to 321).
        /// </summary>
        private const int EXPANDED_HEIGHT = 330;

        private company m_company;
        /// <summary>
        /// The shop is looked up by this currency on each refresh and is never cached.
        /// </summary>
        private string m_currency;
        private currency_list m_cl;
        private bool m_collapsed;

        private PictureBox arrowPB;
        private PictureBox currencyPB;
        private Label nameLbl;
        private Label stockLbl;
        private Label valueLbl;
        private Label priceLbl;
        private Button putOnSaleCmd;
        private Button sellCmd;
        private Button closeShopCmd;
        private ListView stockListView;
        private System.Windows.Forms.DataVisualization.Charting.Chart shopChart;

        public big_shop_ctrl(company company, string currency, currency_list cl)
        {
            m_company = company;
            m_currency = currency;
            m_cl = cl;
            InitializeComponent();
            RefreshShop();
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.arrowPB = new PictureBox();
            this.currencyPB = new PictureBox();
            this.nameLbl = new Label();
            this.stockLbl = new Label();
            this.valueLbl = new Label();
            this.priceLbl = new Label();
            this.putOnSaleCmd = new Button();
            this.sellCmd = new Button();
            this.closeShopCmd = new Button();
            this.stockListView = new ListView();
            this.shopChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.SuspendLayout();
            // 
            // arrowPB
            // 
            this.arrowPB.Cursor = Cursors.Hand;
            this.arrowPB.Location = new Point(4, 12);
            this.arrowPB.Name = "arrowPB";
            this.arrowPB.Size = new Size(16, 16);
            this.arrowPB.Click += new EventHandler(this.arrowPB_Click);
            // 
            // currencyPB
            // 
            this.currencyPB.Location = new Point(24, 12);
            this.currencyPB.Name = "currencyPB";
            this.currencyPB.Size = new Size(16, 16);
            // 
            // nameLbl
            // 
            this.nameLbl.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.nameLbl.Location = new Point(46, 12);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new Size(100, 18);
            // 
            // stockLbl
            // 
            this.stockLbl.Location = new Point(152, 13);
            this.stockLbl.Name = "stockLbl";
            this.stockLbl.Size = new Size(130, 18);
            // 
            // valueLbl
            // 
            this.valueLbl.Location = new Point(288, 13);
            this.valueLbl.Name = "valueLbl";
            this.valueLbl.Size = new Size(190, 18);
            // 
            // priceLbl
            // 
            this.priceLbl.Location = new Point(484, 13);
            this.priceLbl.Name = "priceLbl";
            this.priceLbl.Size = new Size(130, 18);
            // 
            // putOnSaleCmd
            // 
            this.putOnSaleCmd.Location = new Point(24, 46);
            this.putOnSaleCmd.Name = "putOnSaleCmd";
            this.putOnSaleCmd.Size = new Size(90, 23);
            this.putOnSaleCmd.Text = "Put on sale";
            this.putOnSaleCmd.Click += new EventHandler(this.putOnSaleCmd_Click);
            // 
            // sellCmd
            // 
            this.sellCmd.Location = new Point(120, 46);
            this.sellCmd.Name = "sellCmd";
            this.sellCmd.Size = new Size(90, 23);
            this.sellCmd.Text = "Sell";
            this.sellCmd.Click += new EventHandler(this.sellCmd_Click);
            // 
            // closeShopCmd
            // 
            this.closeShopCmd.Location = new Point(216, 46);
            this.closeShopCmd.Name = "closeShopCmd";
            this.closeShopCmd.Size = new Size(90, 23);
            this.closeShopCmd.Text = "Close shop";
            this.closeShopCmd.Click += new EventHandler(this.closeShopCmd_Click);
            // 
            // stockListView
            // 
            this.stockListView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.stockListView.Columns.Add("Date", 130);
            this.stockListView.Columns.Add("In", 90, HorizontalAlignment.Right);
            this.stockListView.Columns.Add("Out", 90, HorizontalAlignment.Right);
            this.stockListView.Columns.Add("Unit price", 100, HorizontalAlignment.Right);
            this.stockListView.FullRowSelect = true;
            this.stockListView.Location = new Point(24, 75);
            this.stockListView.Name = "stockListView";
            this.stockListView.Size = new Size(600, 100);
            this.stockListView.View = View.Details;
            // 
            // shopChart
            // 
            this.shopChart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chartArea1.Name = "ChartArea1";
            this.shopChart.ChartAreas.Add(chartArea1);
            this.shopChart.Location = new Point(24, 181);
            this.shopChart.Name = "shopChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
            series1.Name = "Sell";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = Color.Red;
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series2.Name = "Volume";
            this.shopChart.Series.Add(series1);
            this.shopChart.Series.Add(series2);
            this.shopChart.Size = new Size(600, 140);
            // 
            // big_shop_ctrl
            // 
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.arrowPB);
            this.Controls.Add(this.currencyPB);
            this.Controls.Add(this.nameLbl);
            this.Controls.Add(this.stockLbl);
            this.Controls.Add(this.valueLbl);
            this.Controls.Add(this.priceLbl);
            this.Controls.Add(this.putOnSaleCmd);
            this.Controls.Add(this.sellCmd);
            this.Controls.Add(this.closeShopCmd);
            this.Controls.Add(this.stockListView);
            this.Controls.Add(this.shopChart);
            this.Name = "big_shop_ctrl";
            this.Size = new Size(630, EXPANDED_HEIGHT);
            this.ResumeLayout(false);
        }

        public void SetCollapseState(bool collapsed)
        {
            m_collapsed = collapsed;
            arrowPB.Image = collapsed ? pics.arrow_expand : pics.arrow_collapse;
            Height = collapsed ? HEADER_HEIGHT : EXPANDED_HEIGHT;
        }

        private void arrowPB_Click(object sender, EventArgs e)
        {
            SetCollapseState(!m_collapsed);
        }

        public void RefreshShop()
        {
            eManager.eManager em = new eManager.eManager();
            // Fetched once per refresh; its lots fill the list and it is passed to both chart
            // queries.
            shop s = em.getShop(m_company, m_currency);

            currencyPB.Image = Tools.GetCurrencyImage(m_currency);
            nameLbl.Text = "Shop " + m_currency;
            stockLbl.Text = eManager.eManager.formatDouble(em.getShopStock(m_company, m_currency)) + " items";
            double value = em.getShopValue(m_company, m_currency);
            // For a value of 120, the label is the formatted 120 and the currency, then the gold
            // conversion of 120 in parentheses ending in G.
            valueLbl.Text = eManager.eManager.formatDouble(value) + m_currency + " (" + eManager.eManager.formatDouble(em.currencyToGOLD(m_cl, m_currency, value)) + "G)";
            priceLbl.Text = eManager.eManager.formatDouble(em.getShopPrice(m_company, m_currency)) + m_currency;

            // Repainting is suspended while the list is cleared and refilled with one row per lot.
            stockListView.BeginUpdate();
            stockListView.Items.Clear();
            foreach (shop_stock ss in s.stocks)
            {
                // General date with short time, in the current culture.
                ListViewItem item = new ListViewItem(ss.date.ToString("g"));
                item.SubItems.Add(eManager.eManager.formatDouble(ss.volume_in));
                item.SubItems.Add(eManager.eManager.formatDouble(ss.volume_out));
                item.SubItems.Add(eManager.eManager.formatDouble(ss.unit_price) + m_currency);
                stockListView.Items.Add(item);
            }
            stockListView.EndUpdate();

            // Both series are cleared before the account check, so a shop with no account drops
            // any points left from an earlier refresh.
            shopChart.Series[0].Points.Clear();
            shopChart.Series[1].Points.Clear();
            // The sales are read from the company account in the shop's currency; a shop in a
            // currency the company has no account in keeps an empty chart.
            if (em.getAccount(m_company, m_currency) == null)
                return;
            // Series 0 is Sell; series 1 is Volume, on the secondary axis.
            foreach (ChartItem ci in em.getShopSellChartValue(m_company, s))
                shopChart.Series[0].Points.AddXY(ci.date, ci.volume);
            foreach (ChartItem ci in em.getShopSellVolumeChartValue(m_company, s))
                shopChart.Series[1].Points.AddXY(ci.date, ci.volume);
        }

        private void putOnSaleCmd_Click(object sender, EventArgs e)
        {
            eManager.eManager em = new eManager.eManager();
            string volume = "";
            // The current shop price fills the price box; the volume box starts empty.
            string unit_price = eManager.eManager.formatDouble(em.getShopPrice(m_company, m_currency));
            if (Tools.InputBox("Put on sale - Shop " + m_currency, "Volume", "Unit price (" + m_currency + ")", ref volume, ref unit_price) == DialogResult.OK)
            {
                double v = Tools.ParseDouble(volume);
                // Both fields must parse; if either is NaN, nothing is added.
                double p = Tools.ParseDouble(unit_price);
                // The volume is taken from the company stock.
                if (!double.IsNaN(v) && !double.IsNaN(p))
                    em.addToShop(m_company, m_currency, v, p);
            }
            // Runs on cancel too.
            RefreshShop();
        }

        private void sellCmd_Click(object sender, EventArgs e)
        {
            string volume = "";
            if (Tools.InputBox("Sell - Shop " + m_currency, "Volume sold", ref volume) == DialogResult.OK)
            {
                double v = Tools.ParseDouble(volume);
                // Text that gives NaN sells nothing.
                if (!double.IsNaN(v))
                    new eManager.eManager().sellShop(m_company, m_currency, v);
            }
            RefreshShop();
        }

        private void closeShopCmd_Click(object sender, EventArgs e)
        {
            // The unsold stock goes back to the company.
            new eManager.eManager().removeFromShop(m_company, m_currency);
            // The header, lots and chart are reread after the stock leaves the shop.
            RefreshShop();
        }
    }
}
