/*
 * Wraps a StationInfo as an IPlayItem, so the player can display the station's name as the title.
 * A null station gives an empty title instead of throwing.
 */
using Zenvitor.Radio;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// 用于在播放器中，指示当前播放的电台
    /// </summary>
    public class PlayStationInfo : IPlayItem
    {
        /// <summary>
        /// 电台信息
        /// </summary>
        public StationInfo StationInfo { get; private set; }

        /// <summary>
        /// 在播放器中显示的电台标题
        /// </summary>
        public string PlayInfoTitle
        {
            get
            {
                if (StationInfo == null) return "";
                return StationInfo.Name;
            }
        }

        public PlayStationInfo(StationInfo si)
        {
            StationInfo = si;
        }
    }
}
