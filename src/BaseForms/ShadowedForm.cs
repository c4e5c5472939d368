using System.Windows.Forms;
using log4net;

namespace Zenvitor.AudioRecorder.BaseForms
{
    /// <summary>
    /// Base of the borderless frame windows (FrameForm). Under Mono no system drop shadow can be
    /// attached to a top-level window, so none is drawn: the frame paints its own header, edge
    /// and rounded region.
    /// </summary>
    public class ShadowedForm : Form
    {
        private ILog log = LogManager.GetLogger(typeof(ShadowedForm));

        /// <summary>
        /// Closes the window as its close button does; a modal window so ends with
        /// DialogResult.Cancel unless one was set before.
        /// </summary>
        public void DoClose()
        {
            if (IsDisposed)
            {
                return;
            }

            log.DebugFormat("Closing {0}.", Name);
            Close();
        }
    }
}
