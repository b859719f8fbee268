/*
 * Shows a company's lots of one raw material in a list, with a line for their count and their
 * value in the company's currency and in gold, and lets the user buy a new lot. The constructor
 * stores the company, currency, material type and currency list, builds the controls and then
 * fills them through RefreshMaterials. buyCmd_Click asks for a volume and a unit price, records
 * the purchase through eManager.buyMaterials and then refreshes. Each call creates its own
 * eManager, so between calls the control keeps only the four constructor values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using solsaLia.eObj;

namespace solsaLia
{
    /// <summary>
    /// One raw material's tab: its lots, their count and value in the company's currency and in
    /// gold, and the purchase of a new lot.
    /// </summary>
    public class raw_ctrl : UserControl
    {
        private company m_company;
        private string m_currency;
        private material_type_enum m_material_type;
        private currency_list m_cl;

        private Label countLbl;
        private Button buyCmd;
        private ListView materialListView;

        public raw_ctrl(company company, string currency, material_type_enum material_type, currency_list cl)
        {
            m_company = company;
            m_currency = currency;
            m_material_type = material_type;
            m_cl = cl;
            InitializeComponent();
            // RefreshMaterials writes into the list and label, so it must run after
            // InitializeComponent has created them.
            RefreshMaterials();
        }

        private void InitializeComponent()
        {
            this.countLbl = new Label();
            this.buyCmd = new Button();
            this.materialListView = new ListView();
            this.SuspendLayout();
            // 
            // countLbl
            // 
            this.countLbl.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.countLbl.Location = new Point(3, 8);
            this.countLbl.Name = "countLbl";
            this.countLbl.Size = new Size(480, 20);
            // 
            // buyCmd
            // 
            this.buyCmd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buyCmd.Location = new Point(591, 5);
            this.buyCmd.Name = "buyCmd";
            this.buyCmd.Size = new Size(75, 23);
            this.buyCmd.Text = "Buy";
            this.buyCmd.Click += new EventHandler(this.buyCmd_Click);
            // 
            // materialListView
            // 
            this.materialListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.materialListView.Columns.Add("Date", 130);
            this.materialListView.Columns.Add("In", 90, HorizontalAlignment.Right);
            this.materialListView.Columns.Add("Out", 90, HorizontalAlignment.Right);
            this.materialListView.Columns.Add("Unit price", 100, HorizontalAlignment.Right);
            this.materialListView.FullRowSelect = true;
            this.materialListView.Location = new Point(3, 34);
            this.materialListView.Name = "materialListView";
            this.materialListView.Size = new Size(663, 366);
            this.materialListView.View = View.Details;
            // 
            // raw_ctrl
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.countLbl);
            this.Controls.Add(this.buyCmd);
            this.Controls.Add(this.materialListView);
            this.Name = "raw_ctrl";
            this.Size = new Size(669, 403);
            this.ResumeLayout(false);
        }

        public void RefreshMaterials()
        {
            eManager.eManager em = new eManager.eManager();

            // BeginUpdate holds redrawing while the list is cleared and refilled; the EndUpdate
            // below runs on every path, including a null stock.
            materialListView.BeginUpdate();
            materialListView.Items.Clear();
            material_stock ms = em.getMaterialStock(m_company, m_material_type);
            // When getMaterialStock gives null the list stays empty, but the count label below is
            // still filled.
            if (ms != null)
            {
                foreach (material m in ms.materials)
                {
                    ListViewItem item = new ListViewItem(m.date.ToString("g"));
                    item.SubItems.Add(eManager.eManager.formatDouble(m.volume_in));
                    item.SubItems.Add(eManager.eManager.formatDouble(m.volume_out));
                    item.SubItems.Add(eManager.eManager.formatDouble(m.unit_price, 4) + m_currency);
                    // Lots with material left are shown in bold, as in the stock tab.
                    if (m.volume_out < m.volume_in)
                        item.Font = new Font(item.Font, FontStyle.Bold);
                    materialListView.Items.Add(item);
                }
            }
            materialListView.EndUpdate();

            // The value is computed once and shown twice: in the company's currency, and converted
            // to gold through m_cl.
            double value = em.getMaterialValue(m_company, m_material_type);
            countLbl.Text = eManager.eManager.formatDouble(em.getMaterialCount(m_company, m_material_type)) + " items    "
                + eManager.eManager.formatDouble(value) + m_currency + "    "
                + eManager.eManager.formatDouble(em.currencyToGOLD(m_cl, m_currency, value)) + "G";
        }

        private void buyCmd_Click(object sender, EventArgs e)
        {
            string volume = "";
            string unit_price = "";
            if (Tools.InputBox("Buy " + m_material_type.ToString(), "Volume", "Unit price (" + m_currency + ")", ref volume, ref unit_price) == DialogResult.OK)
            {
                double v = Tools.ParseDouble(volume);
                double p = Tools.ParseDouble(unit_price);
                // ParseDouble gives NaN for a value it could not read, and then nothing is bought
                // and no message is shown.
                if (!double.IsNaN(v) && !double.IsNaN(p))
                {
                    new eManager.eManager().buyMaterials(m_company, m_material_type, v, p);
                }
            }
            // The list is also refreshed after Cancel or unreadable input, which only redraws the
            // same lots.
            RefreshMaterials();
        }
    }
}
