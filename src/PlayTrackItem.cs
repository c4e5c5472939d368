/*
 * Wraps an online TrackItem as an IPlayItem, so the player can display its track name as the
 * title. A null track gives an empty title instead of throwing.
 */
using Zenvitor.SearchMusic;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// 用于在播放器中，指示当前播放的在线音乐条目
    /// </summary>
    public class PlayTrackItem : IPlayItem
    {
        /// <summary>
        /// 在线音乐条目的信息
        /// </summary>
        public TrackItem TrackItem { get; private set; }

        /// <summary>
        /// 在播放器中显示的在线音乐条目标题
        /// </summary>
        public string PlayInfoTitle
        {
            get
            {
                if (TrackItem == null) return "";
                return TrackItem.TrackName;
            }
        }

        public PlayTrackItem(TrackItem ti)
        {
            TrackItem = ti;
        }
    }
}
