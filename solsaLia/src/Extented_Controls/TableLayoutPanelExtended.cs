using System.ComponentModel;
using System.Windows.Forms;

namespace solsaLia.Extented_Controls
{
    /// <summary>
    /// A double-buffered TableLayoutPanel, so the rows of big controls do not flicker when they are
    /// rebuilt or scrolled.
    /// </summary>
    public class TableLayoutPanelExtended : TableLayoutPanel
    {
        public TableLayoutPanelExtended()
        {
            DoubleBuffered = true;
        }

        public TableLayoutPanelExtended(IContainer container) : this()
        {
            container.Add(this);
        }
    }
}
