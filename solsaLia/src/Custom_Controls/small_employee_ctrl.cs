using System.Windows.Forms;

namespace solsaLia.Custom_Controls
{
    /// <summary>
    /// A row of the import dialog: the day's wage of one employee.
    /// </summary>
    public class small_employee_ctrl : small_value_ctrl
    {
        private string m_employee_id;

        public small_employee_ctrl(MethodInvoker handler, string employee_id, string name)
            : base(handler, pics.PERSON_DEFAULT, name)
        {
            m_employee_id = employee_id;
            Name = "small_employee_ctrl";
        }

        public string EmployeeId
        {
            get { return m_employee_id; }
        }
    }
}
