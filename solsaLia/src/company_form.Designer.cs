namespace solsaLia
{
    public partial class company_form
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series21 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series22 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series23 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(company_form));
            this.companyTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.companyChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.generalListView = new solsaLia.ListViewExtended();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.companyContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNewAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newAccountToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.addNewShopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewShopToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currencyImageList = new System.Windows.Forms.ImageList(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.employeeChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.showAllEmployeeCheckbox = new System.Windows.Forms.CheckBox();
            this.employeeListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.employeeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.workToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewEmployeeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.setNewSalaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeImageList = new System.Windows.Forms.ImageList(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.companyStockListView = new solsaLia.ListViewExtended();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.companyTypePictureBox = new System.Windows.Forms.PictureBox();
            this.company_detailPanel = new System.Windows.Forms.Panel();
            this.updateCustomizationCmd = new System.Windows.Forms.Button();
            this.customPointsProgressBar = new System.Windows.Forms.ProgressBar();
            this.customPointLbl = new System.Windows.Forms.Label();
            this.companyTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.companyChart)).BeginInit();
            this.companyContextMenuStrip.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.employeeChart)).BeginInit();
            this.employeeContextMenuStrip.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.companyTypePictureBox)).BeginInit();
            this.company_detailPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // companyTabControl
            // 
            this.companyTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.companyTabControl.Controls.Add(this.tabPage1);
            this.companyTabControl.Controls.Add(this.tabPage2);
            this.companyTabControl.Controls.Add(this.tabPage3);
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
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(757, 504);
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
            series21.ChartArea = "ChartArea1";
            series21.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series21.IsVisibleInLegend = false;
            series21.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series21.Name = "Series1";
            series21.ToolTip = "#VAL{N2}";
            this.companyChart.Series.Add(series21);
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
            this.addNewShopToolStripMenuItem,
            this.toolStripSeparator3,
            this.refreshAllToolStripMenuItem});
            this.companyContextMenuStrip.Name = "companyContextMenuStrip";
            this.companyContextMenuStrip.Size = new System.Drawing.Size(172, 76);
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
            // addNewShopToolStripMenuItem
            // 
            this.addNewShopToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewShopToolStripComboBox});
            this.addNewShopToolStripMenuItem.Name = "addNewShopToolStripMenuItem";
            this.addNewShopToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.addNewShopToolStripMenuItem.Text = "Add New Shop";
            // 
            // addNewShopToolStripComboBox
            // 
            this.addNewShopToolStripComboBox.Name = "addNewShopToolStripComboBox";
            this.addNewShopToolStripComboBox.Size = new System.Drawing.Size(121, 23);
            this.addNewShopToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.addNewShopToolStripComboBox_SelectedIndexChanged);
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
            // currencyImageList
            // 
            this.currencyImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.currencyImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.currencyImageList.TransparentColor = System.Drawing.Color.White;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.employeeChart);
            this.tabPage2.Controls.Add(this.showAllEmployeeCheckbox);
            this.tabPage2.Controls.Add(this.employeeListView);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(757, 504);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Employee";
            // 
            // employeeChart
            // 
            this.employeeChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea2.AxisX2.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea2.AxisY2.MajorGrid.Enabled = false;
            chartArea2.Name = "ChartArea1";
            this.employeeChart.ChartAreas.Add(chartArea2);
            this.employeeChart.Location = new System.Drawing.Point(6, 358);
            this.employeeChart.Name = "employeeChart";
            series22.ChartArea = "ChartArea1";
            series22.IsVisibleInLegend = false;
            series22.Name = "Series1";
            series22.ToolTip = "#VAL{N2}";
            series22.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
            series23.ChartArea = "ChartArea1";
            series23.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series23.Color = System.Drawing.Color.Red;
            series23.Name = "Series2";
            series23.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
            series23.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.employeeChart.Series.Add(series22);
            this.employeeChart.Series.Add(series23);
            this.employeeChart.Size = new System.Drawing.Size(745, 141);
            this.employeeChart.TabIndex = 2;
            this.employeeChart.Text = "employeeChart";
            // 
            // showAllEmployeeCheckbox
            // 
            this.showAllEmployeeCheckbox.AutoSize = true;
            this.showAllEmployeeCheckbox.Location = new System.Drawing.Point(6, 6);
            this.showAllEmployeeCheckbox.Name = "showAllEmployeeCheckbox";
            this.showAllEmployeeCheckbox.Size = new System.Drawing.Size(170, 17);
            this.showAllEmployeeCheckbox.TabIndex = 1;
            this.showAllEmployeeCheckbox.Text = "Show all employee (in and out)";
            this.showAllEmployeeCheckbox.UseVisualStyleBackColor = true;
            this.showAllEmployeeCheckbox.CheckedChanged += new System.EventHandler(this.showAllEmployeeCheckbox_CheckedChanged);
            // 
            // employeeListView
            // 
            this.employeeListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.employeeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader12});
            this.employeeListView.ContextMenuStrip = this.employeeContextMenuStrip;
            this.employeeListView.FullRowSelect = true;
            this.employeeListView.Location = new System.Drawing.Point(6, 29);
            this.employeeListView.MultiSelect = false;
            this.employeeListView.Name = "employeeListView";
            this.employeeListView.Size = new System.Drawing.Size(745, 323);
            this.employeeListView.SmallImageList = this.employeeImageList;
            this.employeeListView.TabIndex = 0;
            this.employeeListView.UseCompatibleStateImageBehavior = false;
            this.employeeListView.View = System.Windows.Forms.View.Details;
            this.employeeListView.SelectedIndexChanged += new System.EventHandler(this.employeeListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Initial Wage/h";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Current Wage/h";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Last Work Date";
            this.columnHeader12.Width = 100;
            // 
            // employeeContextMenuStrip
            // 
            this.employeeContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.workToolStripMenuItem,
            this.toolStripSeparator1,
            this.fireToolStripMenuItem,
            this.addNewEmployeeToolStripMenuItem,
            this.toolStripSeparator2,
            this.setNewSalaryToolStripMenuItem});
            this.employeeContextMenuStrip.Name = "employeeContextMenuStrip";
            this.employeeContextMenuStrip.Size = new System.Drawing.Size(177, 104);
            // 
            // workToolStripMenuItem
            // 
            this.workToolStripMenuItem.Name = "workToolStripMenuItem";
            this.workToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.workToolStripMenuItem.Text = "Work";
            this.workToolStripMenuItem.Click += new System.EventHandler(this.workToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(173, 6);
            // 
            // fireToolStripMenuItem
            // 
            this.fireToolStripMenuItem.Name = "fireToolStripMenuItem";
            this.fireToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.fireToolStripMenuItem.Text = "Fire employee";
            this.fireToolStripMenuItem.Click += new System.EventHandler(this.fireToolStripMenuItem_Click);
            // 
            // addNewEmployeeToolStripMenuItem
            // 
            this.addNewEmployeeToolStripMenuItem.Name = "addNewEmployeeToolStripMenuItem";
            this.addNewEmployeeToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.addNewEmployeeToolStripMenuItem.Text = "Add new employee";
            this.addNewEmployeeToolStripMenuItem.Click += new System.EventHandler(this.addNewEmployeeToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(173, 6);
            // 
            // setNewSalaryToolStripMenuItem
            // 
            this.setNewSalaryToolStripMenuItem.Name = "setNewSalaryToolStripMenuItem";
            this.setNewSalaryToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.setNewSalaryToolStripMenuItem.Text = "Set new salary";
            // 
            // employeeImageList
            // 
            this.employeeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("employeeImageList.ImageStream")));
            this.employeeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.employeeImageList.Images.SetKeyName(0, "ok.png");
            this.employeeImageList.Images.SetKeyName(1, "ko.png");
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.companyStockListView);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(757, 504);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Stock";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // companyStockListView
            // 
            this.companyStockListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.companyStockListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader13});
            this.companyStockListView.Location = new System.Drawing.Point(7, 7);
            this.companyStockListView.Name = "companyStockListView";
            this.companyStockListView.Size = new System.Drawing.Size(744, 492);
            this.companyStockListView.TabIndex = 0;
            this.companyStockListView.UseCompatibleStateImageBehavior = false;
            this.companyStockListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Date";
            this.columnHeader8.Width = 140;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Volume In";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader9.Width = 64;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Volume Out";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader10.Width = 70;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Production Cost";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader11.Width = 93;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Employee";
            this.columnHeader13.Width = 120;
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
            // companyTypePictureBox
            // 
            this.companyTypePictureBox.Location = new System.Drawing.Point(13, 12);
            this.companyTypePictureBox.Name = "companyTypePictureBox";
            this.companyTypePictureBox.Size = new System.Drawing.Size(50, 48);
            this.companyTypePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.companyTypePictureBox.TabIndex = 19;
            this.companyTypePictureBox.TabStop = false;
            // 
            // company_detailPanel
            // 
            this.company_detailPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.company_detailPanel.Controls.Add(this.updateCustomizationCmd);
            this.company_detailPanel.Controls.Add(this.customPointsProgressBar);
            this.company_detailPanel.Controls.Add(this.customPointLbl);
            this.company_detailPanel.Location = new System.Drawing.Point(494, 14);
            this.company_detailPanel.Name = "company_detailPanel";
            this.company_detailPanel.Size = new System.Drawing.Size(284, 49);
            this.company_detailPanel.TabIndex = 24;
            // 
            // updateCustomizationCmd
            // 
            this.updateCustomizationCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateCustomizationCmd.BackColor = System.Drawing.Color.Transparent;
            this.updateCustomizationCmd.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.updateCustomizationCmd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.updateCustomizationCmd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.updateCustomizationCmd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.updateCustomizationCmd.Image = global::solsaLia.pics.custom;
            this.updateCustomizationCmd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.updateCustomizationCmd.Location = new System.Drawing.Point(239, 7);
            this.updateCustomizationCmd.Name = "updateCustomizationCmd";
            this.updateCustomizationCmd.Size = new System.Drawing.Size(41, 33);
            this.updateCustomizationCmd.TabIndex = 26;
            this.updateCustomizationCmd.UseVisualStyleBackColor = false;
            this.updateCustomizationCmd.Click += new System.EventHandler(this.updateCustomizationCmd_Click);
            // 
            // customPointsProgressBar
            // 
            this.customPointsProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.customPointsProgressBar.Location = new System.Drawing.Point(12, 12);
            this.customPointsProgressBar.Name = "customPointsProgressBar";
            this.customPointsProgressBar.Size = new System.Drawing.Size(168, 23);
            this.customPointsProgressBar.Step = 20;
            this.customPointsProgressBar.TabIndex = 24;
            // 
            // customPointLbl
            // 
            this.customPointLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.customPointLbl.AutoSize = true;
            this.customPointLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customPointLbl.Location = new System.Drawing.Point(186, 11);
            this.customPointLbl.Name = "customPointLbl";
            this.customPointLbl.Size = new System.Drawing.Size(51, 25);
            this.customPointLbl.TabIndex = 25;
            this.customPointLbl.Text = "100";
            // 
            // company_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(790, 612);
            this.Controls.Add(this.company_detailPanel);
            this.Controls.Add(this.companyTypePictureBox);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.companyTabControl);
            this.Name = "company_form";
            this.Text = "company";
            this.companyTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.companyChart)).EndInit();
            this.companyContextMenuStrip.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.employeeChart)).EndInit();
            this.employeeContextMenuStrip.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.companyTypePictureBox)).EndInit();
            this.company_detailPanel.ResumeLayout(false);
            this.company_detailPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl companyTabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private ListViewExtended generalListView;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.DataVisualization.Charting.Chart companyChart;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView employeeListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ContextMenuStrip employeeContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem workToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem fireToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNewEmployeeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem setNewSalaryToolStripMenuItem;
        private System.Windows.Forms.CheckBox showAllEmployeeCheckbox;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.DataVisualization.Charting.Chart employeeChart;
        private System.Windows.Forms.TabPage tabPage3;
        private ListViewExtended companyStockListView;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ContextMenuStrip companyContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addNewAccountToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox newAccountToolStripComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem refreshAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNewShopToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox addNewShopToolStripComboBox;
        private System.Windows.Forms.PictureBox companyTypePictureBox;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.ImageList employeeImageList;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.Panel company_detailPanel;
        private System.Windows.Forms.Button updateCustomizationCmd;
        private System.Windows.Forms.ProgressBar customPointsProgressBar;
        private System.Windows.Forms.Label customPointLbl;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ImageList currencyImageList;
    }
}
