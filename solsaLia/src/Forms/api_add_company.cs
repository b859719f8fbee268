/*
 * Builds a company from the eRepublik API and adds it to an organisation. The user types a company
 * id, a worker thread fetches the company, and the UI thread fills four tables of small editable
 * controls with its accounts, employees, stock and raw materials, and shops. Progress text and the
 * fetched company come back through Invoke with the two stored delegates, so control changes
 * happen on the UI thread. Each small control gets validateCustomControls as a callback, which
 * gates the create button. Creating writes the entered values into the loaded company, adds it to
 * the organisation and closes with OK.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using solsaLia.Custom_Controls;
using solsaLia.Extented_Controls;
using solsaLia.eApi;
using solsaLia.eObj;
using solsaLia.eRules;
using PreEmptive.Attributes;

#endregion

namespace solsaLia.Forms
{
    public class api_add_company : Form
    {
        /// <summary>
        /// Signature used to hand the fetched company from the worker thread to stopLoadCompany on
        /// the UI thread.
        /// </summary>
        private delegate void stopLoadHandler(company c);

        /// <summary>
        /// Signature used to pass progress text from the fetch to updateScreen on the UI thread.
        /// </summary>
        private delegate void updateScreenHandler(string action);

        private IContainer components;
        private SplitContainer formSplitContainer;
        private Button loadCmd;
        private TextBox companyIdTxt;
        private Label label1;
        private GroupBox groupBox3;
        private TableLayoutPanelExtended rawTableLayoutPanelExtended;
        private GroupBox groupBox2;
        private TableLayoutPanelExtended employeeTableLayoutPanel;
        private GroupBox groupBox1;
        private TableLayoutPanelExtended accountTableLayoutPanel;
        private GroupBox groupBox4;
        private TableLayoutPanelExtended shopsTableLayoutPanelExtended;
        private PictureBox companyTypePictureBox;
        private LinkLabel lblCompanyNameLink;
        private Panel company_detailPanel;
        private ProgressBar customPointsProgressBar;
        private Label customPointLbl;
        private Button createCmd;

        /// <summary>
        /// Worker running loadCompanyProc; each load click starts a new one.
        /// </summary>
        private Thread m_LoadCompanyThread;
        /// <summary>
        /// Company shown on screen, set at the end of stopLoadCompany and then edited and added to
        /// the organisation by createCmd_Click.
        /// </summary>
        private company m_company;
        /// <summary>
        /// Organisation that receives the created company and an extra employee carrying its
        /// api_id.
        /// </summary>
        private organisation m_org;
        /// <summary>
        /// Both delegates are built once in the constructor and handed to Invoke from the worker
        /// thread.
        /// </summary>
        private stopLoadHandler stopLoadDelegate;
        private updateScreenHandler updateScreenDelegate;

        /// <summary>
        /// Wires the marshalling delegates before any load can start, since the load button stays
        /// disabled until text is typed.
        /// </summary>
        public api_add_company(ref organisation org)
        {
            InitializeComponent();

            Icon = pics.solsaLiaIcon;
            stopLoadDelegate = new stopLoadHandler(stopLoadCompany);
            updateScreenDelegate = new updateScreenHandler(updateScreen);

            m_org = org;
        }

        /// <summary>
        /// Releases the designer container only when called through Dispose(); the base class then
        /// disposes the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed top strip with the id box and load button, and a lower panel with the
        /// company header, the four tables and the create button; the load button starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            formSplitContainer = new SplitContainer();
            loadCmd = new Button();
            companyIdTxt = new TextBox();
            label1 = new Label();
            createCmd = new Button();
            company_detailPanel = new Panel();
            customPointsProgressBar = new ProgressBar();
            customPointLbl = new Label();
            lblCompanyNameLink = new LinkLabel();
            companyTypePictureBox = new PictureBox();
            groupBox4 = new GroupBox();
            shopsTableLayoutPanelExtended = new TableLayoutPanelExtended();
            groupBox3 = new GroupBox();
            rawTableLayoutPanelExtended = new TableLayoutPanelExtended();
            groupBox2 = new GroupBox();
            employeeTableLayoutPanel = new TableLayoutPanelExtended();
            groupBox1 = new GroupBox();
            accountTableLayoutPanel = new TableLayoutPanelExtended();
            ((ISupportInitialize) formSplitContainer).BeginInit();
            formSplitContainer.Panel1.SuspendLayout();
            formSplitContainer.Panel2.SuspendLayout();
            formSplitContainer.SuspendLayout();
            company_detailPanel.SuspendLayout();
            ((ISupportInitialize) companyTypePictureBox).BeginInit();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // formSplitContainer
            // 
            formSplitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            formSplitContainer.FixedPanel = FixedPanel.Panel1;
            formSplitContainer.IsSplitterFixed = true;
            formSplitContainer.Location = new Point(0, 0);
            formSplitContainer.Name = "formSplitContainer";
            formSplitContainer.Orientation = Orientation.Horizontal;
            formSplitContainer.Panel1.Controls.Add(loadCmd);
            formSplitContainer.Panel1.Controls.Add(companyIdTxt);
            formSplitContainer.Panel1.Controls.Add(label1);
            formSplitContainer.Panel2.Controls.Add(createCmd);
            formSplitContainer.Panel2.Controls.Add(company_detailPanel);
            formSplitContainer.Panel2.Controls.Add(lblCompanyNameLink);
            formSplitContainer.Panel2.Controls.Add(companyTypePictureBox);
            formSplitContainer.Panel2.Controls.Add(groupBox4);
            formSplitContainer.Panel2.Controls.Add(groupBox3);
            formSplitContainer.Panel2.Controls.Add(groupBox2);
            formSplitContainer.Panel2.Controls.Add(groupBox1);
            formSplitContainer.Size = new Size(678, 513);
            formSplitContainer.SplitterDistance = 44;
            formSplitContainer.TabIndex = 7;
            // 
            // loadCmd
            // 
            loadCmd.Enabled = false;
            loadCmd.Location = new Point(243, 12);
            loadCmd.Name = "loadCmd";
            loadCmd.Size = new Size(429, 23);
            loadCmd.TabIndex = 8;
            loadCmd.Text = "Load from eRepublik";
            loadCmd.UseVisualStyleBackColor = true;
            loadCmd.Click += loadCmd_Click;
            // 
            // companyIdTxt
            // 
            companyIdTxt.Location = new Point(137, 14);
            companyIdTxt.Name = "companyIdTxt";
            companyIdTxt.Size = new Size(100, 20);
            companyIdTxt.TabIndex = 7;
            companyIdTxt.TextChanged += companyIdTxt_TextChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(3, 16);
            label1.Name = "label1";
            label1.Size = new Size(120, 13);
            label1.TabIndex = 6;
            label1.Text = "eRepublik Company Id :";
            // 
            // createCmd
            // 
            createCmd.Location = new Point(276, 436);
            createCmd.Name = "createCmd";
            createCmd.Size = new Size(127, 23);
            createCmd.TabIndex = 28;
            createCmd.Text = "Create this company";
            createCmd.UseVisualStyleBackColor = true;
            createCmd.Click += createCmd_Click;
            // 
            // company_detailPanel
            // 
            company_detailPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            company_detailPanel.Controls.Add(customPointsProgressBar);
            company_detailPanel.Controls.Add(customPointLbl);
            company_detailPanel.Location = new Point(457, 3);
            company_detailPanel.Name = "company_detailPanel";
            company_detailPanel.Size = new Size(214, 49);
            company_detailPanel.TabIndex = 27;
            // 
            // customPointsProgressBar
            // 
            customPointsProgressBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            customPointsProgressBar.Location = new Point(10, 12);
            customPointsProgressBar.Name = "customPointsProgressBar";
            customPointsProgressBar.Size = new Size(142, 23);
            customPointsProgressBar.Step = 20;
            customPointsProgressBar.TabIndex = 24;
            // 
            // customPointLbl
            // 
            customPointLbl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            customPointLbl.AutoSize = true;
            customPointLbl.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            customPointLbl.Location = new Point(158, 12);
            customPointLbl.Name = "customPointLbl";
            customPointLbl.Size = new Size(51, 25);
            customPointLbl.TabIndex = 25;
            customPointLbl.Text = "100";
            // 
            // lblCompanyNameLink
            // 
            lblCompanyNameLink.ActiveLinkColor = Color.Black;
            lblCompanyNameLink.AutoSize = true;
            lblCompanyNameLink.DisabledLinkColor = Color.Black;
            lblCompanyNameLink.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCompanyNameLink.LinkColor = Color.Black;
            lblCompanyNameLink.Location = new Point(62, 15);
            lblCompanyNameLink.Name = "lblCompanyNameLink";
            lblCompanyNameLink.Size = new Size(239, 25);
            lblCompanyNameLink.TabIndex = 26;
            lblCompanyNameLink.TabStop = true;
            lblCompanyNameLink.Text = "lblCompanyNameLink";
            lblCompanyNameLink.VisitedLinkColor = Color.Black;
            // 
            // companyTypePictureBox
            // 
            companyTypePictureBox.Location = new Point(6, 3);
            companyTypePictureBox.Name = "companyTypePictureBox";
            companyTypePictureBox.Size = new Size(50, 48);
            companyTypePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            companyTypePictureBox.TabIndex = 20;
            companyTypePictureBox.TabStop = false;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(shopsTableLayoutPanelExtended);
            groupBox4.Location = new Point(344, 284);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(328, 149);
            groupBox4.TabIndex = 10;
            groupBox4.TabStop = false;
            groupBox4.Text = "Shops";
            // 
            // shopsTableLayoutPanelExtended
            // 
            shopsTableLayoutPanelExtended.AutoScroll = true;
            shopsTableLayoutPanelExtended.AutoSize = true;
            shopsTableLayoutPanelExtended.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            shopsTableLayoutPanelExtended.ColumnCount = 1;
            shopsTableLayoutPanelExtended.ColumnStyles.Add(new ColumnStyle());
            shopsTableLayoutPanelExtended.Dock = DockStyle.Fill;
            shopsTableLayoutPanelExtended.Location = new Point(3, 16);
            shopsTableLayoutPanelExtended.Name = "shopsTableLayoutPanelExtended";
            shopsTableLayoutPanelExtended.RowCount = 1;
            shopsTableLayoutPanelExtended.RowStyles.Add(new RowStyle());
            shopsTableLayoutPanelExtended.Size = new Size(322, 130);
            shopsTableLayoutPanelExtended.TabIndex = 0;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(rawTableLayoutPanelExtended);
            groupBox3.Location = new Point(6, 284);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(328, 149);
            groupBox3.TabIndex = 9;
            groupBox3.TabStop = false;
            groupBox3.Text = "Stock && Raw";
            // 
            // rawTableLayoutPanelExtended
            // 
            rawTableLayoutPanelExtended.AutoScroll = true;
            rawTableLayoutPanelExtended.AutoSize = true;
            rawTableLayoutPanelExtended.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            rawTableLayoutPanelExtended.ColumnCount = 1;
            rawTableLayoutPanelExtended.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            rawTableLayoutPanelExtended.Dock = DockStyle.Fill;
            rawTableLayoutPanelExtended.Location = new Point(3, 16);
            rawTableLayoutPanelExtended.Name = "rawTableLayoutPanelExtended";
            rawTableLayoutPanelExtended.RowCount = 1;
            rawTableLayoutPanelExtended.RowStyles.Add(new RowStyle());
            rawTableLayoutPanelExtended.Size = new Size(322, 130);
            rawTableLayoutPanelExtended.TabIndex = 3;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(employeeTableLayoutPanel);
            groupBox2.Location = new Point(344, 58);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(328, 221);
            groupBox2.TabIndex = 8;
            groupBox2.TabStop = false;
            groupBox2.Text = "Employees";
            // 
            // employeeTableLayoutPanel
            // 
            employeeTableLayoutPanel.AutoScroll = true;
            employeeTableLayoutPanel.AutoSize = true;
            employeeTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            employeeTableLayoutPanel.ColumnCount = 1;
            employeeTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            employeeTableLayoutPanel.Dock = DockStyle.Fill;
            employeeTableLayoutPanel.Location = new Point(3, 16);
            employeeTableLayoutPanel.Name = "employeeTableLayoutPanel";
            employeeTableLayoutPanel.RowCount = 1;
            employeeTableLayoutPanel.RowStyles.Add(new RowStyle());
            employeeTableLayoutPanel.Size = new Size(322, 202);
            employeeTableLayoutPanel.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(accountTableLayoutPanel);
            groupBox1.Location = new Point(6, 57);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(328, 221);
            groupBox1.TabIndex = 7;
            groupBox1.TabStop = false;
            groupBox1.Text = "Accounts";
            // 
            // accountTableLayoutPanel
            // 
            accountTableLayoutPanel.AutoScroll = true;
            accountTableLayoutPanel.AutoSize = true;
            accountTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            accountTableLayoutPanel.ColumnCount = 1;
            accountTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            accountTableLayoutPanel.Dock = DockStyle.Fill;
            accountTableLayoutPanel.Location = new Point(3, 16);
            accountTableLayoutPanel.Name = "accountTableLayoutPanel";
            accountTableLayoutPanel.RowCount = 1;
            accountTableLayoutPanel.RowStyles.Add(new RowStyle());
            accountTableLayoutPanel.Size = new Size(322, 202);
            accountTableLayoutPanel.TabIndex = 0;
            // 
            // api_add_company
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.White;
            ClientSize = new Size(678, 515);
            Controls.Add(formSplitContainer);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "api_add_company";
            Text = "Company creation from eRepublik API";
            Load += api_add_company_Load;
            formSplitContainer.Panel1.ResumeLayout(false);
            formSplitContainer.Panel1.PerformLayout();
            formSplitContainer.Panel2.ResumeLayout(false);
            formSplitContainer.Panel2.PerformLayout();
            ((ISupportInitialize) formSplitContainer).EndInit();
            formSplitContainer.ResumeLayout(false);
            company_detailPanel.ResumeLayout(false);
            company_detailPanel.PerformLayout();
            ((ISupportInitialize) companyTypePictureBox).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Collapses the dialog to its top strip so the empty lower panel stays hidden until a
        /// company has loaded.
        /// </summary>
        private void api_add_company_Load(object sender, EventArgs e)
        {
            Height = 72;
        }

        /// <summary>
        /// Any non-empty text, including spaces or letters, enables loading; the text goes to the
        /// fetch as typed.
        /// </summary>
        private void companyIdTxt_TextChanged(object sender, EventArgs e)
        {
            if (companyIdTxt.Text != "")
            {
                loadCmd.Enabled = true;
            }
            else
            {
                loadCmd.Enabled = false;
            }
        }

        /// <summary>
        /// Locks the id box and button so no second load starts while the worker runs;
        /// stopLoadCompany or the catch in loadCompanyProc unlocks them.
        /// </summary>
        private void loadCmd_Click(object sender, EventArgs e)
        {
            Height = 72;
            loadCmd.Enabled = false;
            Cursor = Cursors.WaitCursor;
            companyIdTxt.Enabled = false;

            loadCompanyFromApi(companyIdTxt.Text);
        }

        /// <summary>
        /// Shows fetch progress as the load button's caption, with an empty action restoring the
        /// default; Refresh repaints at once so each message is seen before the next arrives.
        /// </summary>
        public void updateScreen(string action)
        {
            if (action != "")
            {
                loadCmd.Text = action;
            }
            else
            {
                loadCmd.Text = "Load from eRepublik";
            }

            loadCmd.Refresh();
        }

        /// <summary>
        /// Progress callback given to the API on the worker thread; Invoke blocks the worker until
        /// the UI thread has applied the text.
        /// </summary>
        public void updateScreenThreadSafe(string action)
        {
            Invoke(updateScreenDelegate, new object[] {action});
        }

        /// <summary>
        /// Runs the fetch off the UI thread so the form stays responsive; the id travels as the
        /// thread's start argument.
        /// </summary>
        private void loadCompanyFromApi(string companyId)
        {
            m_LoadCompanyThread = new Thread(loadCompanyProc);
            m_LoadCompanyThread.Start(companyId);
        }

        /// <summary>
        /// Enables Create only when no control in the four tables reports NaN; an empty table
        /// counts as valid. Each panel must hold only its own control type, because every control
        /// is cast to it.
        /// </summary>
        public void validateCustomControls()
        {
            bool val_account_good = true;
            bool val_employee_good = true;
            bool val_raw_good = true;
            bool val_shop_good = true;
            foreach (Control ctrl in accountTableLayoutPanel.Controls)
            {
                var account = (small_account_ctrl) ctrl;
                if (double.IsNaN(account.getValue()))
                {
                    val_account_good = false;
                }
            }

            foreach (Control ctrl in employeeTableLayoutPanel.Controls)
            {
                var employee = (small_employee_ctrl) ctrl;
                if (double.IsNaN(employee.getValue()))
                {
                    val_employee_good = false;
                }
            }

            foreach (Control ctrl in rawTableLayoutPanelExtended.Controls)
            {
                var raw = (small_raw_ctrl) ctrl;
                if (double.IsNaN(raw.getValue()))
                {
                    val_raw_good = false;
                }
            }

            foreach (Control ctrl in shopsTableLayoutPanelExtended.Controls)
            {
                var shop = (small_shop_ctrl) ctrl;
                // A shop row needs both its volume and its price to be numbers.
                if (double.IsNaN(shop.getValue()) || double.IsNaN(shop.getValue2()))
                {
                    val_shop_good = false;
                }
            }
            if (val_account_good && val_employee_good && val_raw_good && val_shop_good)
            {
                createCmd.Enabled = true;
            }
            else
            {
                createCmd.Enabled = false;
            }
        }

        /// <summary>
        /// Writes the edited values into m_company table by table, then adds the company to the
        /// organisation and closes the dialog with OK.
        /// </summary>
        [Feature("API.CreatsolsaLia")]
        private void createCmd_Click(object sender, EventArgs e)
        {
            var mng = new eManager.eManager();

            foreach (Control c1 in accountTableLayoutPanel.Controls)
            {
                var ctrl = (small_account_ctrl) c1;
                double value = ctrl.getValue();
                string currency = ctrl.Currency;
                // Only positive amounts become Adjust transactions dated today; zero or negative
                // entries leave the account untouched.
                if (value > 0)
                {
                    account acc = mng.getAccount(m_company, currency);
                    var val_trans = new transaction();
                    val_trans.Date = DateTime.Today;
                    val_trans.id = Guid.NewGuid().ToString();
                    val_trans.Type = transaction_type.Adjust;
                    val_trans.Value = value;
                    acc.transaction_list.Add(val_trans);
                }
            }

            foreach (Control c2 in employeeTableLayoutPanel.Controls)
            {
                var ctrl = (small_employee_ctrl) c2;
                double val_value = ctrl.getValue();
                string id = ctrl.EmployeeId;

                // Employees are looked up by the Guid held in the control; one not found gets no
                // new salary.
                employee val_employee = mng.getEmployee(m_company, Guid.Parse(id));
                if (val_employee != null)
                {
                    var val_salary = new salary();
                    val_salary.date = DateTime.Now;
                    // The entered value is divided by 8 before being stored, so an entry of 40 is
                    // saved as 5.
                    val_salary.value = val_value/8;
                    val_employee.salary_list.Add(val_salary);
                }
            }

            // Adds one extra employee carrying the organisation's api_id, marked not fireable,
            // with a single zero salary dated today.
            var new_employee = new employee();
            new_employee.id = Guid.NewGuid().ToString();
            new_employee.api_id = m_org.api_id;
            new_employee.fireable = false;
            new_employee.date_in = DateTime.Now;
            var salary = new salary();
            salary.date = DateTime.Today;
            salary.value = 0.0;
            new_employee.salary_list.Add(salary);
            m_company.employee_list.Add(new_employee);

            foreach (Control cr in rawTableLayoutPanelExtended.Controls)
            {
                var ctrl = (small_raw_ctrl) cr;
                double val_value = ctrl.getValue();

                // The product row replaces the whole company stock with one entry of the entered
                // volume; a raw row likewise replaces that material's list, so earlier entries are
                // dropped.
                if (!ctrl.isRaw)
                {
                    var stock_product = new stock();
                    stock_product.date = DateTime.Today;
                    stock_product.production_cost = 0.0;
                    stock_product.volume_in = val_value;
                    stock_product.volume_out = 0.0;

                    m_company.company_stock.Clear();
                    m_company.company_stock.Add(stock_product);
                }
                else
                {
                    // Material types with no matching stock in the company are skipped.
                    material_stock ms = mng.getMaterialStock(m_company, ctrl.rawType);
                    if (ms != null)
                    {
                        var ms_st = new material();
                        ms_st.date = DateTime.Today;
                        ms_st.id = Guid.NewGuid().ToString();
                        ms_st.unit_price = 0.0;
                        ms_st.volume_in = val_value;
                        ms_st.volume_out = 0.0;

                        ms.materials.Clear();
                        ms.materials.Add(ms_st);
                    }
                }
            }

            foreach (Control cs in shopsTableLayoutPanelExtended.Controls)
            {
                var ctrl = (small_shop_ctrl) cs;
                double val_value = ctrl.getValue();
                double val_value2 = ctrl.getValue2();

                // Shops are matched by currency, and each matched shop gets one more stock entry
                // with the entered volume and price, added after its existing entries.
                shop val_shop = mng.getShop(m_company, ctrl.Currency);
                if (val_shop != null)
                {
                    var val_st = new shop_stock();
                    val_st.date = DateTime.Today;
                    val_st.production_cost = 0.0;
                    val_st.volume_in = val_value;
                    val_st.volume_out = 0.0;
                    val_st.unit_price = val_value2;

                    val_shop.stocks.Add(val_st);
                }
            }

            // Added only after every edit above, so the organisation receives the finished
            // company.
            m_org.company_list.Add(m_company);

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs on the UI thread through Invoke with the fetched company, rebuilding each table
        /// from scratch so a repeated load leaves no rows from the previous company.
        /// </summary>
        private void stopLoadCompany(company c)
        {
            var mng = new eManager.eManager();

            lblCompanyNameLink.Text = c.name;
            companyTypePictureBox.Image = Tools.GetCompanyTypeImage(c.type);

            // Custom points apply only to non-material types; the progress bar keeps its default 0
            // to 100 range, and setting Value outside it throws.
            if (!solsaLiaRules.isMaterialCompanyType(c.type))
            {
                company_detailPanel.Visible = true;
                customPointsProgressBar.Value = c.customized_point;
                customPointLbl.Text = c.customized_point.ToString();
            }
            else
            {
                company_detailPanel.Visible = false;
            }

            accountTableLayoutPanel.Controls.Clear();
            foreach (account acc in c.account_list)
            {
                var val_ctrl = new small_account_ctrl(validateCustomControls, acc.currency, acc.name);
                val_ctrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                accountTableLayoutPanel.Controls.Add(val_ctrl);
            }

            employeeTableLayoutPanel.Controls.Clear();
            foreach (employee val_employee in c.employee_list)
            {
                var val_ctrl = new small_employee_ctrl(validateCustomControls, val_employee.id, val_employee.name);
                val_ctrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                employeeTableLayoutPanel.Controls.Add(val_ctrl);
            }

            // The first row is always the company's product stock, followed by one row per
            // material type with its current count.
            rawTableLayoutPanelExtended.Controls.Clear();
            double val_stock = mng.getStockCount(c);
            var val_product_ctrl = new small_raw_ctrl(validateCustomControls, c.type);
            val_product_ctrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            val_product_ctrl.setValue(val_stock);
            rawTableLayoutPanelExtended.Controls.Add(val_product_ctrl);

            foreach (material_stock val_ms in c.material_list)
            {
                var val_ctrl = new small_raw_ctrl(validateCustomControls, val_ms.material_type);
                val_ctrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                val_stock = mng.getMaterialCount(c, val_ms.material_type);
                val_ctrl.setValue(val_stock);
                rawTableLayoutPanelExtended.Controls.Add(val_ctrl);
            }

            shopsTableLayoutPanelExtended.Controls.Clear();
            foreach (shop val_shop in c.shops)
            {
                var val_ctrl = new small_shop_ctrl(validateCustomControls, val_shop.currency, "Shop " + val_shop.currency);
                val_ctrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                double val_value = mng.getShopStock(c, val_shop.currency);
                // Unit price is total shop value over stock volume, so a value of 50 over 10 units
                // gives 5; zero stock keeps the price at 0 instead of dividing by zero.
                double val_priceValue = 0.0;
                if (val_value != 0)
                {
                    val_priceValue = mng.getShopValue(val_shop)/val_value;
                }
                val_ctrl.setValue(val_value);
                val_ctrl.setValue2(val_priceValue);
                shopsTableLayoutPanelExtended.Controls.Add(val_ctrl);
            }

            // Stored only once the tables are filled, so Create acts on the company whose rows are
            // shown.
            m_company = c;
            // Expands the dialog to reveal the lower panel, then restores the controls locked by
            // loadCmd_Click.
            Height = 472 + 71;

            loadCmd.Text = "Load from eRepublik";
            Cursor = Cursors.Default;
            loadCmd.Enabled = true;
            companyIdTxt.Enabled = true;
        }

        /// <summary>
        /// Worker-thread body; an exception from the fetch or from marshalling its result ends in
        /// the catch below.
        /// </summary>
        private void loadCompanyProc(object o)
        {
            // The start argument is the id text passed by loadCompanyFromApi.
            var val_companyId = (string) o;
            var val_api = new api();

            try
            {
                company val_comp = val_api.loadCompanyFromWeb(val_companyId,
                                                              updateScreenThreadSafe);

                // Invoke blocks until stopLoadCompany has filled the form on the UI thread.
                Invoke(stopLoadDelegate, new object[] {val_comp});
            }
            catch (Exception ex)
            {
                // The error is said on the UI thread, which then lets the user load again, unless
                // the dialog was closed meanwhile.
                if (!IsDisposed)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        MessageBox.Show("Error loading company : " + ex.Message, "Error", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        loadCmd.Text = "Load from eRepublik";
                        Cursor = Cursors.Default;
                        loadCmd.Enabled = true;
                        companyIdTxt.Enabled = true;
                    });
                }
            }
        }
    }
}
