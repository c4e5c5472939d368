/*
 * Extension methods that run a callback on the thread that owns a control. SafeInvokeCallback
 * waits for the callback, while SafeBeginInvokeCallback only queues it. When the caller is already
 * on the owning thread, both methods run the callback directly. Exceptions raised inside the try
 * block are caught and dropped.
 */
using System.Windows.Forms;

using log4net;

namespace Zenvitor.AudioRecorder
{
    public static class ControlExtensions
    {
        private static ILog log = LogManager.GetLogger(typeof(ControlExtensions));

        /// <summary>
        /// 安全的回调触发方法
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="callback"></param>
        public static void SafeInvokeCallback(this Control ctrl, MethodInvoker callback)
        {
            try
            {
                // InvokeRequired is true when the calling thread is not the one that created the
                // control's handle.
                if (ctrl.InvokeRequired)
                {
                    // Invoke blocks until the callback finishes on the UI thread, so an exception
                    // it throws is passed back here and caught.
                    ctrl.Invoke(callback);
                }
                else
                {
                    callback();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 安全的回调触发方法
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="callback"></param>
        public static void SafeBeginInvokeCallback(this Control ctrl, MethodInvoker callback)
        {
            try
            {
                if (ctrl.InvokeRequired)
                {
                    // BeginInvoke returns at once. An exception the callback throws later on the
                    // UI thread is not caught by this try block.
                    ctrl.BeginInvoke(callback);
                }
                else
                {
                    callback();
                }
            }
            catch
            { }
        }
    }
}
