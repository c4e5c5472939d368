/*
 * Supplies the scaled-display logos and icons by hiding six base members with new; re-listing
 * IResTable makes interface calls reach these members instead of the base ones.
 */
using System.Drawing;
using LorroTraRes = Zenvitor.AudioRecorder.Resource.ResourceLorroTra;

namespace Zenvitor.AudioRecorder
{
    internal class LorroTraLargeCustomResTable : NormalCustomResTable, IResTable
    {
        public new Image HeaderIcon => LorroTraRes.logo48;

        public new Image Logo18 => LorroTraRes.logo36;

        public new Icon AppIcon => LorroTraRes.icon_lorrotra_yellow;

        public new Image AboutLogo => LorroTraRes.about_logo_x2;

        public new Icon RecordingIcon => LorroTraRes.ico_rec_recording_yellow_gem;

        public new Icon PausedIcon => LorroTraRes.ico_rec_paused_gem;
    }
}
