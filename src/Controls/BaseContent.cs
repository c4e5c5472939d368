using System;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Base of the pages of the main window. The main window sets OwnerForm, then calls
    /// OnInitialize once; it calls OnShow with a sub-tab index when it switches to the page, and
    /// OnFormClosing when it closes. The page made visible last is ShowingContent.
    /// </summary>
    public class BaseContent : CustomUserControl
    {
        /// <summary>
        /// The page that became visible last, or null before any page was shown.
        /// </summary>
        public static BaseContent ShowingContent { get; private set; }

        public Form OwnerForm { get; set; }

        /// <summary>
        /// The playlist the player takes when nothing is playing yet; null when the page has none.
        /// </summary>
        public virtual IPlayList PerferedPlaylist
        {
            get { return null; }
        }

        public virtual void OnInitialize()
        {
        }

        /// <summary>
        /// Called on the visible page with the sub-tab the caller asked for.
        /// </summary>
        public virtual void OnShow(int childTabIndex)
        {
        }

        public virtual void OnFormClosing()
        {
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                ShowingContent = this;
            }
            else if (ShowingContent == this)
            {
                ShowingContent = null;
            }
        }
    }
}
