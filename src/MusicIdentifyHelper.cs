/*
 * Gates audio identification behind registration or a three-use trial, and shows the trial warning
 * through the main form.
 */
using Zenvitor.AudioIdentify;
using Zenvitor.Utils.ID3;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public static class MusicIdentifyHelper
    {
        static readonly int MaxTrialTimes = 3;
        public static bool CanIdentify { get { return RegisterMgr.IsRegistered || TrialLeftTimes > 0; } }
        /// <summary>
        /// Remaining trials are 3 minus the identified count, clamped at zero: 1 identified leaves
        /// 2, while 5 identified gives -2 and reports 0.
        /// </summary>
        public static int TrialLeftTimes { get { var v = MaxTrialTimes - Zenvitor.AudioIdentify.AudioIdentify.IdentifiedCount(); return v >= 0 ? v : 0; } }

        public static ID3Tag IdentifyMusicFile(string filePath, Form callerForm=null)
        {
            if (CanIdentify && System.IO.File.Exists(filePath))
            {
                return Zenvitor.AudioIdentify.AudioIdentify.GetTag(filePath,true);
            }
            return null;
        }

        public static bool WarnTrial(Form callerForm)
        {
            if (RegisterMgr.IsRegistered) return true;
            bool ret = false;
            MethodInvoker m = new MethodInvoker(() =>
            {
                // ret is read after SafeInvokeCallback returns, so it reflects the dialog's answer
                // only if that call runs the delegate before returning.
                ret = RegisterMgr.WarnTrial(callerForm, true, 2, TrialLeftTimes <= 0);
            });
            AudioRecorderForm.Instance.SafeInvokeCallback(m);
            return ret;
        }
    }
}
