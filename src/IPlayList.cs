using Zenvitor.AudioPlayer;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// The list PlayerHelper plays from and reports the playing state to.
    /// </summary>
    public interface IPlayList
    {
        int Count { get; }

        int CurrentIndex { get; }

        bool SupportAutoPlay { get; }

        IPlayItem GetItemByIndex(int index);

        void SetCurrentIndexPlaying(int index);

        void UpdatePlayingItemState(enumPlayerState state);
    }
}
