using System.ComponentModel;
using System.Windows.Forms;

namespace RalraRex.Controls.SkinV2.Extended
{
    /// <summary>A double-buffered flow layout.</summary>
    public class FastFlowLayoutPanel : FlowLayoutPanel
    {
        public FastFlowLayoutPanel()
        {
            DoubleBuffered = true;
        }

        public FastFlowLayoutPanel(IContainer container) : this()
        {
            container.Add(this);
        }
    }
}
