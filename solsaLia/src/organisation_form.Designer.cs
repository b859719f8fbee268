namespace solsaLia
{
    partial class organisation_form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.lblOrgName = new System.Windows.Forms.Label();
            this.companyListContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNewCompanyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.organisationChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.currencyImageList = new System.Windows.Forms.ImageList(this.components);
            this.companyList = new ListViewExtended();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.companyListContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.organisationChart)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOrgName
            // 
            this.lblOrgName.AutoSize = true;
            this.lblOrgName.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrgName.Location = new System.Drawing.Point(13, 13);
            this.lblOrgName.Name = "lblOrgName";
            this.lblOrgName.Size = new System.Drawing.Size(139, 26);
            this.lblOrgName.TabIndex = 0;
            this.lblOrgName.Text = "lblOrgName";
            // 
            // companyListContextMenuStrip
            // 
            this.companyListContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewCompanyToolStripMenuItem,
            this.toolStripSeparator1,
            this.refreshToolStripMenuItem});
            this.companyListContextMenuStrip.Name = "companyListContextMenuStrip";
            this.companyListContextMenuStrip.Size = new System.Drawing.Size(179, 54);
            // 
            // addNewCompanyToolStripMenuItem
            // 
            this.addNewCompanyToolStripMenuItem.Name = "addNewCompanyToolStripMenuItem";
            this.addNewCompanyToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.addNewCompanyToolStripMenuItem.Text = "Add New Company";
            this.addNewCompanyToolStripMenuItem.Click += new System.EventHandler(this.addNewCompanyToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // organisationChart
            // 
            this.organisationChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.organisationChart.ChartAreas.Add(chartArea1);
            this.organisationChart.Location = new System.Drawing.Point(12, 371);
            this.organisationChart.Name = "organisationChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.IsVisibleInLegend = false;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.Name = "Series1";
            series1.ToolTip = "#VAL{N2}";
            this.organisationChart.Series.Add(series1);
            this.organisationChart.Size = new System.Drawing.Size(539, 221);
            this.organisationChart.TabIndex = 5;
            this.organisationChart.Text = "organisationChart";
            // 
            // currencyImageList
            // 
            this.currencyImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.currencyImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.currencyImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // companyList
            // 
            this.companyList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.companyList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader3});
            this.companyList.ContextMenuStrip = this.companyListContextMenuStrip;
            this.companyList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.companyList.Location = new System.Drawing.Point(12, 43);
            this.companyList.Name = "companyList";
            this.companyList.Size = new System.Drawing.Size(539, 322);
            this.companyList.SmallImageList = this.currencyImageList;
            this.companyList.TabIndex = 1;
            this.companyList.UseCompatibleStateImageBehavior = false;
            this.companyList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 120;
            // 
            // organisation_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(563, 604);
            this.Controls.Add(this.companyList);
            this.Controls.Add(this.organisationChart);
            this.Controls.Add(this.lblOrgName);
            this.Name = "organisation_form";
            this.Text = "organisation_form";
            this.companyListContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.organisationChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblOrgName;
        private ListViewExtended companyList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ContextMenuStrip companyListContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addNewCompanyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.DataVisualization.Charting.Chart organisationChart;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ImageList currencyImageList;
    }
}
