/*
 * Pairs an object with an image key; the item's displayed text is the object's ToString.
 */
using System.Windows.Forms;

namespace solsaLia
{
    public class ComboBoxExtendedItem
    {
        public object Obj { get; set; }
        public string ImageTag { get; set; }

        public override string ToString()
        {
            return Obj.ToString();
        }
    }
}
