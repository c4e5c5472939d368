using System.Linq;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public partial class CustomUserControl : UserControl
    {
        protected bool InDesigner
        {
            get { return false; }
        }

        /// <summary>
        /// Exceptions are swallowed so that a callback racing with control disposal cannot crash
        /// the caller; this also hides any error thrown by the callback itself.
        /// </summary>
        public void SafeInvokeCallback(MethodInvoker callback, bool knowInvokeRequired = false)
        {
            try
            {
                // Passing knowInvokeRequired forces a blocking Invoke even on the UI thread, which
                // marshals through the message queue instead of calling directly.
                if (knowInvokeRequired || this.InvokeRequired)
                {
                    this.Invoke(callback);
                }
                else
                {
                    callback();
                }
            }
            // In case controls are being closed 
            catch { }
        }

        /// <summary>
        /// Runs the callback on the UI thread without waiting when called from another thread.
        /// </summary>
        /// <param name="callback"></param>
        public void SafeBeginInvokeCallback(MethodInvoker callback)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke returns at once, so the callback may run after this method
                    // returns and after the caller's state has changed.
                    this.BeginInvoke(callback);
                }
                else
                {
                    callback();
                }
            }
            // In case controls are being closed 
            catch { }
        }

        public CustomUserControl()
        {
            InitializeComponent();
        }
    }
}
