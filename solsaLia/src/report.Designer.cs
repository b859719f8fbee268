namespace solsaLia
{
    partial class report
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.reportListView = new ListViewExtended();
            this.reportComboBox = new System.Windows.Forms.ComboBox();
            this.reportChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
            this.SuspendLayout();
            // 
            // reportListView
            // 
            this.reportListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.reportListView.Location = new System.Drawing.Point(13, 40);
            this.reportListView.Name = "reportListView";
            this.reportListView.Size = new System.Drawing.Size(433, 533);
            this.reportListView.TabIndex = 0;
            this.reportListView.UseCompatibleStateImageBehavior = false;
            this.reportListView.View = System.Windows.Forms.View.Details;
            // 
            // reportComboBox
            // 
            this.reportComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reportComboBox.FormattingEnabled = true;
            this.reportComboBox.Location = new System.Drawing.Point(13, 13);
            this.reportComboBox.Name = "reportComboBox";
            this.reportComboBox.Size = new System.Drawing.Size(433, 21);
            this.reportComboBox.TabIndex = 1;
            this.reportComboBox.SelectedIndexChanged += new System.EventHandler(this.reportComboBox_SelectedIndexChanged);
            // 
            // reportChart
            // 
            this.reportChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportChart.BorderlineColor = System.Drawing.Color.Black;
            this.reportChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "ChartArea1";
            this.reportChart.ChartAreas.Add(chartArea1);
            this.reportChart.Location = new System.Drawing.Point(453, 13);
            this.reportChart.Name = "reportChart";
            this.reportChart.Size = new System.Drawing.Size(561, 560);
            this.reportChart.TabIndex = 2;
            this.reportChart.Text = "chart1";
            // 
            // report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1026, 585);
            this.Controls.Add(this.reportChart);
            this.Controls.Add(this.reportComboBox);
            this.Controls.Add(this.reportListView);
            this.Name = "report";
            this.Text = "report";
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ListViewExtended reportListView;
        private System.Windows.Forms.ComboBox reportComboBox;
        private System.Windows.Forms.DataVisualization.Charting.Chart reportChart;
    }
}
