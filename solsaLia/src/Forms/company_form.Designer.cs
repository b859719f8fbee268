namespace solsaLia.Forms {
    partial class company_form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.companyTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.companyChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.generalListView = new solsaLia.ListViewExtended();
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.companyContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNewAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewShopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewShopToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currencyImageList = new System.Windows.Forms.ImageList(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.companyStockListView = new solsaLia.ListViewExtended();
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.syncPB = new System.Windows.Forms.PictureBox();
            this.panel1 = new solsaLia.Extented_Controls.PanelExtended(this.components);
            this.employeetableLayoutPanelExtended = new solsaLia.Extented_Controls.TableLayoutPanelExtended(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.shopsTableLayoutPanelExtended = new solsaLia.Extented_Controls.TableLayoutPanelExtended(this.components);
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.companyTypePictureBox = new System.Windows.Forms.PictureBox();
            this.company_detailPanel = new System.Windows.Forms.Panel();
            this.customLevelPB = new System.Windows.Forms.PictureBox();
            this.updateCustomizationCmd = new System.Windows.Forms.Button();
            this.lblCompanyNameLink = new System.Windows.Forms.LinkLabel();
            this.companyTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.companyChart)).BeginInit();
            this.companyContextMenuStrip.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.syncPB)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.companyTypePictureBox)).BeginInit();
            this.company_detailPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customLevelPB)).BeginInit();
            this.SuspendLayout();
            // 
            // companyTabControl
            // 
            this.companyTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.companyTabControl.Controls.Add(this.tabPage1);
            this.companyTabControl.Controls.Add(this.tabPage3);
            this.companyTabControl.Controls.Add(this.tabPage4);
            this.companyTabControl.Controls.Add(this.tabPage2);
            this.companyTabControl.ImageList = this.currencyImageList;
            this.companyTabControl.Location = new System.Drawing.Point(13, 69);
            this.companyTabControl.Multiline = true;
            this.companyTabControl.Name = "companyTabControl";
            this.companyTabControl.SelectedIndex = 0;
            this.companyTabControl.Size = new System.Drawing.Size(765, 531);
            this.companyTabControl.TabIndex = 0;
            this.companyTabControl.Tag = "";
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
            this.tabPage1.Tag = "staticGeneralTab";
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
            this.addNewShopToolStripMenuItem,
            this.toolStripSeparator3,
            this.refreshAllToolStripMenuItem});
            this.companyContextMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.companyContextMenuStrip.Name = "companyContextMenuStrip";
            this.companyContextMenuStrip.Size = new System.Drawing.Size(172, 76);
            // 
            // addNewAccountToolStripMenuItem
            // 
            this.addNewAccountToolStripMenuItem.Name = "addNewAccountToolStripMenuItem";
            this.addNewAccountToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.addNewAccountToolStripMenuItem.Text = "Add New Account";
            this.addNewAccountToolStripMenuItem.Click += new System.EventHandler(this.addNewAccountToolStripMenuItem_Click);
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
            this.addNewShopToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.companyStockListView);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(757, 504);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "staticStockTab";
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
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.syncPB);
            this.tabPage4.Controls.Add(this.panel1);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(757, 504);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Tag = "staticEmployee2Tab";
            this.tabPage4.Text = "Employee";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // syncPB
            // 
            this.syncPB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.syncPB.Image = global::solsaLia.pics.button_synchronize;
            this.syncPB.Location = new System.Drawing.Point(727, 477);
            this.syncPB.Name = "syncPB";
            this.syncPB.Size = new System.Drawing.Size(24, 24);
            this.syncPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.syncPB.TabIndex = 2;
            this.syncPB.TabStop = false;
            this.syncPB.Click += new System.EventHandler(this.syncPB_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.employeetableLayoutPanelExtended);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(745, 469);
            this.panel1.TabIndex = 1;
            // 
            // employeetableLayoutPanelExtended
            // 
            this.employeetableLayoutPanelExtended.AutoScroll = true;
            this.employeetableLayoutPanelExtended.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.employeetableLayoutPanelExtended.ColumnCount = 1;
            this.employeetableLayoutPanelExtended.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.employeetableLayoutPanelExtended.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeetableLayoutPanelExtended.Location = new System.Drawing.Point(0, 0);
            this.employeetableLayoutPanelExtended.Name = "employeetableLayoutPanelExtended";
            this.employeetableLayoutPanelExtended.RowCount = 1;
            this.employeetableLayoutPanelExtended.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.employeetableLayoutPanelExtended.Size = new System.Drawing.Size(745, 469);
            this.employeetableLayoutPanelExtended.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.shopsTableLayoutPanelExtended);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(757, 504);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Tag = "staticShopsTag";
            this.tabPage2.Text = "Shops";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // shopsTableLayoutPanelExtended
            // 
            this.shopsTableLayoutPanelExtended.AutoScroll = true;
            this.shopsTableLayoutPanelExtended.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.shopsTableLayoutPanelExtended.ColumnCount = 1;
            this.shopsTableLayoutPanelExtended.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.shopsTableLayoutPanelExtended.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shopsTableLayoutPanelExtended.Location = new System.Drawing.Point(3, 3);
            this.shopsTableLayoutPanelExtended.Name = "shopsTableLayoutPanelExtended";
            this.shopsTableLayoutPanelExtended.RowCount = 1;
            this.shopsTableLayoutPanelExtended.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.shopsTableLayoutPanelExtended.Size = new System.Drawing.Size(751, 498);
            this.shopsTableLayoutPanelExtended.TabIndex = 0;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Employee";
            this.columnHeader13.Width = 120;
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
            this.company_detailPanel.Controls.Add(this.customLevelPB);
            this.company_detailPanel.Controls.Add(this.updateCustomizationCmd);
            this.company_detailPanel.Location = new System.Drawing.Point(644, 14);
            this.company_detailPanel.Name = "company_detailPanel";
            this.company_detailPanel.Size = new System.Drawing.Size(134, 49);
            this.company_detailPanel.TabIndex = 24;
            // 
            // customLevelPB
            // 
            this.customLevelPB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.customLevelPB.Location = new System.Drawing.Point(15, 17);
            this.customLevelPB.Name = "customLevelPB";
            this.customLevelPB.Size = new System.Drawing.Size(68, 12);
            this.customLevelPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.customLevelPB.TabIndex = 27;
            this.customLevelPB.TabStop = false;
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
            this.updateCustomizationCmd.Location = new System.Drawing.Point(89, 7);
            this.updateCustomizationCmd.Name = "updateCustomizationCmd";
            this.updateCustomizationCmd.Size = new System.Drawing.Size(41, 33);
            this.updateCustomizationCmd.TabIndex = 26;
            this.updateCustomizationCmd.UseVisualStyleBackColor = false;
            this.updateCustomizationCmd.Click += new System.EventHandler(this.updateCustomizationCmd_Click);
            // 
            // lblCompanyNameLink
            // 
            this.lblCompanyNameLink.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblCompanyNameLink.AutoSize = true;
            this.lblCompanyNameLink.DisabledLinkColor = System.Drawing.Color.Black;
            this.lblCompanyNameLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyNameLink.LinkColor = System.Drawing.Color.Black;
            this.lblCompanyNameLink.Location = new System.Drawing.Point(69, 25);
            this.lblCompanyNameLink.Name = "lblCompanyNameLink";
            this.lblCompanyNameLink.Size = new System.Drawing.Size(239, 25);
            this.lblCompanyNameLink.TabIndex = 25;
            this.lblCompanyNameLink.TabStop = true;
            this.lblCompanyNameLink.Text = "lblCompanyNameLink";
            this.lblCompanyNameLink.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblCompanyNameLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCompanyNameLink_LinkClicked);
            // 
            // company_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(790, 612);
            this.Controls.Add(this.lblCompanyNameLink);
            this.Controls.Add(this.company_detailPanel);
            this.Controls.Add(this.companyTypePictureBox);
            this.Controls.Add(this.companyTabControl);
            this.DoubleBuffered = true;
            this.Name = "company_form";
            this.Text = "company";
            this.Load += new System.EventHandler(this.company_form_Load);
            this.companyTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.companyChart)).EndInit();
            this.companyContextMenuStrip.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.syncPB)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.companyTypePictureBox)).EndInit();
            this.company_detailPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customLevelPB)).EndInit();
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
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.TabPage tabPage3;
        private ListViewExtended companyStockListView;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.PictureBox companyTypePictureBox;
        private System.Windows.Forms.Panel company_detailPanel;
        private System.Windows.Forms.Button updateCustomizationCmd;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ImageList currencyImageList;
        private System.Windows.Forms.ContextMenuStrip companyContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addNewShopToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox addNewShopToolStripComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem refreshAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNewAccountToolStripMenuItem;
        private System.Windows.Forms.LinkLabel lblCompanyNameLink;
        private System.Windows.Forms.TabPage tabPage4;
        private Extented_Controls.PanelExtended panel1;
        private System.Windows.Forms.PictureBox syncPB;
        private Extented_Controls.TableLayoutPanelExtended employeetableLayoutPanelExtended;
        private System.Windows.Forms.TabPage tabPage2;
        private Extented_Controls.TableLayoutPanelExtended shopsTableLayoutPanelExtended;
        private System.Windows.Forms.PictureBox customLevelPB;
    }
}
