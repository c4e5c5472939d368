namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// State of a track in a list: being recorded, paused, or its tags being identified.
    /// </summary>
    public enum TrackStatus
    {
        None, Recording, Paused, Identifying, Done, Failed
    }

    /// <summary>
    /// Which columns of a track row UpdateTrack refreshes.
    /// </summary>
    [System.Flags]
    public enum TrackInfoMask
    {
        Name = 1, Aritist = 2, Album = 4, Duration = 8, Size = 16, Status = 32, All = 63
    }
}
