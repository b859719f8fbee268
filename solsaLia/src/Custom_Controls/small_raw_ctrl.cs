using System;
using System.Drawing;
using System.Windows.Forms;
using solsaLia.eObj;

namespace solsaLia.Custom_Controls
{
    /// <summary>
    /// A row of the import dialog: the opening stock of the company's product (isRaw false) or of
    /// one raw material (isRaw true).
    /// </summary>
    public class small_raw_ctrl : small_value_ctrl
    {
        public bool isRaw;
        public material_type_enum rawType;

        public small_raw_ctrl(MethodInvoker handler, company_type_enum company_type)
            : base(handler, Tools.GetCompanyTypeImage(company_type), "Stock " + company_type.ToString())
        {
            isRaw = false;
            Name = "small_raw_ctrl";
        }

        public small_raw_ctrl(MethodInvoker handler, material_type_enum material_type)
            : base(handler, material_image(material_type), "Raw " + material_type.ToString())
        {
            isRaw = true;
            rawType = material_type;
            Name = "small_raw_ctrl";
        }

        /// <summary>
        /// A material's image is the one of the company type of the same name, matched without case.
        /// </summary>
        private static Image material_image(material_type_enum material_type)
        {
            foreach (company_type_enum ct in Enum.GetValues(typeof(company_type_enum)))
            {
                if (string.Equals(ct.ToString(), material_type.ToString(), StringComparison.OrdinalIgnoreCase))
                    return Tools.GetCompanyTypeImage(ct);
            }
            return null;
        }
    }
}
