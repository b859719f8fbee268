/*
 * Shows one employee as a block that can be collapsed. The constructor finds the employee in the
 * company by id, builds the controls and fills them through RefreshEmployee. The work, salary and
 * rename buttons change the employee through a dialog or the manager, then call RefreshEmployee
 * again, so the header, the warning icon and the chart are rebuilt from current data.
 * SetCollapseState swaps only the arrow image and the height, so the controls below the header are
 * clipped, not hidden. Firing sets the leave date, takes the control out of its parent and
 * disposes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using solsaLia.eManager;
using solsaLia.eObj;

namespace solsaLia.Custom_Controls
{
    /// <summary>
    /// One employee in the company window: a header that stays when collapsed, and when expanded
    /// the employee's actions and the chart of productivity and product.
    /// </summary>
    public class big_employee_ctrl : UserControl
    {
        /// <summary>
        /// Collapsed height: 40 pixels hold the 32-pixel person picture placed at y 4.
        /// </summary>
        private const int HEADER_HEIGHT = 40;
        /// <summary>
        /// Expanded height: the chart starts at y 75 and is 175 tall, so it ends at 250, inside
        /// 260.
        /// </summary>
        private const int EXPANDED_HEIGHT = 260;

        private company m_company;
        private employee m_employee;
        private currency_list m_cl;
        /// <summary>
        /// Starts false, which matches the expanded size set in InitializeComponent, so the first
        /// arrow click collapses the control.
        /// </summary>
        private bool m_collapsed;

        private PictureBox arrowPB;
        private PictureBox personPB;
        private Label nameLbl;
        private Label wageLbl;
        private Label lastWorkLbl;
        private PictureBox workStatePB;
        private PictureBox warningPB;
        private Button workCmd;
        private Button salaryCmd;
        private Button fireCmd;
        private Button renameCmd;
        private System.Windows.Forms.DataVisualization.Charting.Chart employeeChart;

        public big_employee_ctrl(company company, string employee_id, currency_list cl)
        {
            m_company = company;
            m_cl = cl;
            // Guid.Parse throws a FormatException for an id that is not a GUID. m_employee must be
            // set before RefreshEmployee reads it below.
            m_employee = new eManager.eManager().getEmployee(company, Guid.Parse(employee_id));
            InitializeComponent();
            RefreshEmployee();
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.arrowPB = new PictureBox();
            this.personPB = new PictureBox();
            this.nameLbl = new Label();
            this.wageLbl = new Label();
            this.lastWorkLbl = new Label();
            this.workStatePB = new PictureBox();
            this.warningPB = new PictureBox();
            this.workCmd = new Button();
            this.salaryCmd = new Button();
            this.fireCmd = new Button();
            this.renameCmd = new Button();
            this.employeeChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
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
            // personPB
            // 
            this.personPB.Image = pics.PERSON_DEFAULT;
            this.personPB.Location = new Point(24, 4);
            this.personPB.Name = "personPB";
            this.personPB.Size = new Size(32, 32);
            this.personPB.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // nameLbl
            // 
            this.nameLbl.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.nameLbl.Location = new Point(62, 12);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new Size(200, 18);
            // 
            // wageLbl
            // 
            this.wageLbl.Location = new Point(268, 13);
            this.wageLbl.Name = "wageLbl";
            this.wageLbl.Size = new Size(120, 18);
            // 
            // lastWorkLbl
            // 
            this.lastWorkLbl.Location = new Point(394, 13);
            this.lastWorkLbl.Name = "lastWorkLbl";
            this.lastWorkLbl.Size = new Size(110, 18);
            // 
            // workStatePB
            // 
            this.workStatePB.Location = new Point(508, 12);
            this.workStatePB.Name = "workStatePB";
            this.workStatePB.Size = new Size(16, 16);
            // 
            // warningPB
            // 
            this.warningPB.Image = pics.warning;
            this.warningPB.Location = new Point(530, 12);
            this.warningPB.Name = "warningPB";
            this.warningPB.Size = new Size(16, 16);
            // 
            // workCmd
            // 
            this.workCmd.Location = new Point(24, 46);
            this.workCmd.Name = "workCmd";
            this.workCmd.Size = new Size(90, 23);
            this.workCmd.Text = "Work";
            this.workCmd.Click += new EventHandler(this.workCmd_Click);
            // 
            // salaryCmd
            // 
            this.salaryCmd.Location = new Point(120, 46);
            this.salaryCmd.Name = "salaryCmd";
            this.salaryCmd.Size = new Size(90, 23);
            this.salaryCmd.Text = "Set salary";
            this.salaryCmd.Click += new EventHandler(this.salaryCmd_Click);
            // 
            // fireCmd
            // 
            this.fireCmd.Location = new Point(216, 46);
            this.fireCmd.Name = "fireCmd";
            this.fireCmd.Size = new Size(90, 23);
            this.fireCmd.Text = "Fire";
            this.fireCmd.Click += new EventHandler(this.fireCmd_Click);
            // 
            // renameCmd
            // 
            this.renameCmd.Location = new Point(312, 46);
            this.renameCmd.Name = "renameCmd";
            this.renameCmd.Size = new Size(90, 23);
            this.renameCmd.Text = "Rename";
            this.renameCmd.Click += new EventHandler(this.renameCmd_Click);
            // 
            // employeeChart
            // 
            this.employeeChart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chartArea1.Name = "ChartArea1";
            this.employeeChart.ChartAreas.Add(chartArea1);
            this.employeeChart.Location = new Point(24, 75);
            this.employeeChart.Name = "employeeChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
            series1.Name = "Productivity";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = Color.Red;
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series2.Name = "Product";
            this.employeeChart.Series.Add(series1);
            this.employeeChart.Series.Add(series2);
            this.employeeChart.Size = new Size(600, 175);
            // 
            // big_employee_ctrl
            // 
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.arrowPB);
            this.Controls.Add(this.personPB);
            this.Controls.Add(this.nameLbl);
            this.Controls.Add(this.wageLbl);
            this.Controls.Add(this.lastWorkLbl);
            this.Controls.Add(this.workStatePB);
            this.Controls.Add(this.warningPB);
            this.Controls.Add(this.workCmd);
            this.Controls.Add(this.salaryCmd);
            this.Controls.Add(this.fireCmd);
            this.Controls.Add(this.renameCmd);
            this.Controls.Add(this.employeeChart);
            this.Name = "big_employee_ctrl";
            this.Size = new Size(630, EXPANDED_HEIGHT);
            this.ResumeLayout(false);
        }

        public void SetCollapseState(bool collapsed)
        {
            m_collapsed = collapsed;
            arrowPB.Image = collapsed ? pics.arrow_expand : pics.arrow_collapse;
            // Child controls keep their positions; those below the header fall outside the new
            // bounds and are clipped.
            Height = collapsed ? HEADER_HEIGHT : EXPANDED_HEIGHT;
        }

        private void arrowPB_Click(object sender, EventArgs e)
        {
            SetCollapseState(!m_collapsed);
        }

        public void RefreshEmployee()
        {
            eManager.eManager em = new eManager.eManager();

            nameLbl.Text = m_employee.name;
            // The wage is paid from the default account, so it is shown in that currency.
            wageLbl.Text = eManager.eManager.formatDouble(em.getEmployeeSalary(m_employee)) + em.getAccount(m_company, Guid.Parse(m_company.default_account)).currency + "/h";
            work lw = em.getEmployeeLastWork(m_company, m_employee);
            // Short date in the current culture; the label is empty when the employee has no work
            // yet.
            lastWorkLbl.Text = lw != null ? lw.date.ToString("d") : "";
            // ok only when the last work's date part equals today, so any time today counts; no
            // work, or older work, shows ko.
            workStatePB.Image = lw != null && lw.date.Date == DateTime.Today ? pics.ok : pics.ko;
            // A locked employee has a name the feed does not know: he must be renamed.
            warningPB.Visible = m_employee.locked == true;
            // Renaming clears locked, so the next refresh hides this button and the warning.
            renameCmd.Visible = m_employee.locked == true;

            // Each series is cleared before it is refilled, so repeated refreshes don't stack
            // points. Series 0 is Productivity; series 1 is Product, on the secondary axis.
            employeeChart.Series[0].Points.Clear();
            foreach (ChartItem ci in em.getEmployeeProductivityChartValue(m_company, m_employee))
                employeeChart.Series[0].Points.AddXY(ci.date, ci.volume);
            employeeChart.Series[1].Points.Clear();
            foreach (ChartItem ci in em.getEmployeeProductChartValue(m_company, m_employee))
                employeeChart.Series[1].Points.AddXY(ci.date, ci.volume);
        }

        private void workCmd_Click(object sender, EventArgs e)
        {
            work_form wf = new work_form(m_company, m_employee);
            // ShowDialog blocks until the form closes, so the refresh below sees whatever the form
            // recorded.
            wf.ShowDialog();
            RefreshEmployee();
        }

        private void salaryCmd_Click(object sender, EventArgs e)
        {
            eManager.eManager em = new eManager.eManager();
            // The current wage fills the input box.
            string input = eManager.eManager.formatDouble(em.getEmployeeSalary(m_employee));
            if (Tools.InputBox("Salary - " + m_employee.name, "New wage by hour", ref input) == DialogResult.OK)
            {
                double value = Tools.ParseDouble(input);
                // A NaN result, as for text that is not a number, leaves the wage unchanged.
                if (!double.IsNaN(value))
                    em.setEmployeeSalary(m_employee, value);
            }
            // Runs on cancel too, redrawing the same data.
            RefreshEmployee();
        }

        private void fireCmd_Click(object sender, EventArgs e)
        {
            // This check comes before any change, so an employee who can't be fired gets no
            // date_out.
            if (m_employee.fireable == false)
            {
                MessageBox.Show(m_employee.name + " can't be fired.", "Fire " + m_employee.name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The leave date is written on the object directly, not through the manager.
            m_employee.date_out = DateTime.Now;
            // The company window lists only employees in service: this one leaves the list.
            Control list = Parent;
            if (list != null)
                list.Controls.Remove(this);
            // The control is unusable after Dispose, so nothing may follow this call.
            Dispose();
        }

        private void renameCmd_Click(object sender, EventArgs e)
        {
            string name = m_employee.name;
            // An empty name is refused; the lock is cleared only when a name is accepted.
            if (Tools.InputBox("Rename " + m_employee.name, "Name of the employee", ref name) == DialogResult.OK && name != "")
            {
                m_employee.name = name;
                m_employee.locked = false;
            }
            RefreshEmployee();
        }
    }
}
