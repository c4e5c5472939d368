namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Something the player can play: a local track, a found track or a radio station.
    /// </summary>
    public interface IPlayItem
    {
    }
}
