using System.Drawing;
using ML = Zenvitor.AudioRecorder.Resource.ResourceLorroTra;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Re-listing IResTable makes interface calls use these hiding members; a
    /// NormalCustomResTable-typed reference still gets base images.
    /// </summary>
    internal class LorroTraLargeCustomResTable : NormalCustomResTable, IResTable
    {
        public new Image HeaderIcon => ML.logo48;

        /// <summary>
        /// Double-size image behind the 18 name.
        /// </summary>
        public new Image Logo18 => ML.logo36;

        public new Icon AppIcon => ML.icon_lorrotra_yellow;

        public new Image AboutLogo => ML.about_logo_x2;

        public new Icon RecordingIcon => ML.ico_rec_recording_yellow_gem;

        public new Icon PausedIcon => ML.ico_rec_paused_gem;
    }
}
