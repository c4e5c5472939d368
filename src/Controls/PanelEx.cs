using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Panel that paints double-buffered and repaints entirely on resize, so the lines and fills
    /// its owners draw in Paint handlers neither flicker nor smear.
    /// </summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint
                          | ControlStyles.OptimizedDoubleBuffer
                          | ControlStyles.ResizeRedraw
                          | ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }
    }
}
