using System.Windows.Forms;

namespace RalraRex.Controls
{
    /// <summary>A double-buffered, transparent-capable user control that draws its
    /// BackgroundImage; the base of the wizard's panels and of its tick images.</summary>
    public class FastDrawPictureBox : UserControl
    {
        public FastDrawPictureBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }
    }
}
