using System.Drawing;
using System.Resources;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Supplies the LorroTra edition's header, about, tray and recording-state images; each property
    /// reads straight from the ResourceLorroTra resource class, so swapping an edition's artwork
    /// means editing those resources, not this class.
    /// </summary>
    class LorroTraNormalCustomResTable : NormalCustomResTable, IResTable
    {
        public Image HeaderIcon
        {
            get
            {
                return global::Zenvitor.AudioRecorder.Resource.ResourceLorroTra.logo24;
            }
        }
        public Image AboutLogo
        {
            get{ return global::Zenvitor.AudioRecorder.Resource.ResourceLorroTra.about_logo; }
        }
        public Image Logo18
        {
            get{ return global::Zenvitor.AudioRecorder.Resource.ResourceLorroTra.logo18; }
        }
        public Icon AppIcon
        {
            get { return global::Zenvitor.AudioRecorder.Resource.ResourceLorroTra.icon_lorrotra_yellow; }
        }
        public Icon RecordingIcon
        {
            get { return global::Zenvitor.AudioRecorder.Resource.ResourceLorroTra.ico_rec_recording_yellow_gem; }
        }
        public Icon PausedIcon
        {
            get { return global::Zenvitor.AudioRecorder.Resource.ResourceLorroTra.ico_rec_paused_gem; }
        }
    }
}
