/*
 * A Panel that paints through a double buffer and adds itself to the given container, which then
 * disposes it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace solsaLia.Extented_Controls
{
    /// <summary>
    /// A double-buffered Panel.
    /// </summary>
    public class PanelExtended : Panel
    {
        public PanelExtended(IContainer container)
        {
            DoubleBuffered = true;
            container.Add(this);
        }
    }
}
