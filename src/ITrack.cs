using System;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// A track kept in a TrackList: found by its ID or by the ID of the object it relates to.
    /// </summary>
    public interface ITrack
    {
        string ID { get; }

        string RelatedObjectID { get; }

        event EventHandler IDChanged;
    }
}
