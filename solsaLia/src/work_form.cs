/*
 * Dialog that asks for one employee's hours (8 by default) and productivity, keeps Ok disabled
 * until both parse as integers, and on Ok records the work through eManager.workEmployee at the
 * current time before closing with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using solsaLia.eObj;

namespace solsaLia
{
    /// <summary>
    /// Records a day's work of one employee: hours and productivity, both whole numbers.
    /// </summary>
    public class work_form : Form
    {
        private company m_company;
        private employee m_employee;

        private Label label1;
        private Label label2;
        private TextBox hoursTxt;
        private TextBox productivityTxt;
        private Button okCmd;
        private Button cancelCmd;

        public work_form(company company, employee employee)
        {
            m_company = company;
            m_employee = employee;
            InitializeComponent();
            this.Icon = pics.solsaLiaIcon;
            this.Text = "Work - " + m_employee.name;
            // Ok stays off until both values are whole numbers.
            this.okCmd.Enabled = false;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.hoursTxt = new TextBox();
            this.productivityTxt = new TextBox();
            this.okCmd = new Button();
            this.cancelCmd = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Hours";
            // 
            // hoursTxt
            // 
            this.hoursTxt.Location = new Point(110, 12);
            this.hoursTxt.Name = "hoursTxt";
            this.hoursTxt.Size = new Size(100, 20);
            this.hoursTxt.Text = "8";
            this.hoursTxt.TextChanged += new EventHandler(this.value_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Text = "Productivity";
            // 
            // productivityTxt
            // 
            this.productivityTxt.Location = new Point(110, 38);
            this.productivityTxt.Name = "productivityTxt";
            this.productivityTxt.Size = new Size(100, 20);
            this.productivityTxt.TextChanged += new EventHandler(this.value_TextChanged);
            // 
            // okCmd
            // 
            this.okCmd.Location = new Point(54, 70);
            this.okCmd.Name = "okCmd";
            this.okCmd.Size = new Size(75, 23);
            this.okCmd.Text = "Ok";
            this.okCmd.Click += new EventHandler(this.okCmd_Click);
            // 
            // cancelCmd
            // 
            this.cancelCmd.DialogResult = DialogResult.Cancel;
            this.cancelCmd.Location = new Point(135, 70);
            this.cancelCmd.Name = "cancelCmd";
            this.cancelCmd.Size = new Size(75, 23);
            this.cancelCmd.Text = "Cancel";
            // 
            // work_form
            // 
            this.AcceptButton = this.okCmd;
            this.CancelButton = this.cancelCmd;
            this.BackColor = Color.White;
            this.ClientSize = new Size(224, 105);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.hoursTxt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.productivityTxt);
            this.Controls.Add(this.okCmd);
            this.Controls.Add(this.cancelCmd);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "work_form";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void value_TextChanged(object sender, EventArgs e)
        {
            int tmp;
            // tmp only receives the parsed values. Both boxes must parse as int, so an empty box
            // or a decimal such as 6.5 turns Ok off.
            okCmd.Enabled = int.TryParse(hoursTxt.Text, out tmp) && int.TryParse(productivityTxt.Text, out tmp);
        }

        private void okCmd_Click(object sender, EventArgs e)
        {
            // The work is recorded now: it adds the stock lot, uses the materials and debits the
            // salary.
            new eManager.eManager().workEmployee(m_company, m_employee, DateTime.Now, int.Parse(hoursTxt.Text), int.Parse(productivityTxt.Text));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
