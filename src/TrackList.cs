/*
 * Holds an ordered list of tracks plus a dictionary from track ID to list position, so lookups by
 * ID don't scan the list. Every member takes the same lock. Each change either appends with a
 * direct index entry or rebuilds the whole index. The list subscribes to each added track's
 * IDChanged event and rebuilds the index when an ID changes, and it unsubscribes when the track is
 * removed. Adding or inserting a track whose ID is already present is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenvitor.AudioRecorder
{
    public class TrackList
    {
        public string Title { get; set; }
        public bool IsPreset { get; set; }

        public int Count
        {
            get
            {
                lock (mutex)
                {
                    return data.Count;
                }
            }
        }

        public bool HasTrack(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return false;
            }

            lock (mutex)
            {
                return index.ContainsKey(id);
            }
        }

        public ITrack GetTrack(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            lock (mutex)
            {
                // Re-enters the lock already held here, which a Monitor allows on the same thread.
                int i = GetTrackIndex(id);
                if (i < 0)
                {
                    return null;
                }

                if (i < data.Count)
                {
                    return data[i];
                }
            }

            return null;
        }

        public ITrack GetTrack(int i)
        {
            if (i < 0)
            {
                return null;
            }

            lock (mutex)
            {
                return i < data.Count ? data[i] : null;
            }
        }

        /// <summary>
        /// Returns an empty array, not null, when the ID is empty or nothing matches.
        /// </summary>
        public ITrack[] GetTracksByRelatedObjID(string id)
        {
            ITrack[] ret = new ITrack[0];
            if (string.IsNullOrEmpty(id))
            {
                return ret;
            }

            List<ITrack> tracks = new List<ITrack>();
            lock (mutex)
            {
                foreach (var d in data)
                {
                    if (d != null && d.RelatedObjectID == id)
                    {
                        tracks.Add(d);
                    }
                }
            }

            if (tracks.Count > 0)
            {
                return tracks.ToArray();
            }

            return ret;
        }

        /// <summary>
        /// The one-entry cache is read under the lock, and RefreshIndex clears it whenever
        /// positions shift.
        /// </summary>
        public int GetTrackIndex(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return -1;
            }

            lock (mutex)
            {
                // A repeated query for the same ID returns the cached position without a
                // dictionary lookup. An ID that isn't found is not cached, so it is looked up
                // again each time.
                if (id == lastQueryId)
                {
                    return lastQueryIndex;
                }

                if (index.ContainsKey(id))
                {
                    lastQueryId = id;
                    lastQueryIndex = index[id];
                    return lastQueryIndex;
                }
            }

            return -1;
        }

        public bool AddTrack(ITrack track)
        {
            if (track != null)
            {
                lock (mutex)
                {
                    if (!index.ContainsKey(track.ID))
                    {
                        data.Add(track);
                        track.IDChanged += OnChildrenTrackIDChanged;
                        // Appending needs no rebuild, because the new track takes the last
                        // position; for example, it gets 3 when added to a list of three.
                        index.Add(track.ID, data.Count - 1);
                        return true;
                    }
                }
            }

            return false;
        }

        public bool InsertTrack(int i, ITrack track)
        {
            if (track == null || i < 0)
            {
                return false;
            }

            lock (mutex)
            {
                // i may equal Count, in which case the track is appended at the end.
                if (!index.ContainsKey(track.ID) && i <= data.Count)
                {
                    data.Insert(i, track);
                    track.IDChanged += OnChildrenTrackIDChanged;
                    // Insertion shifts every later position by one, so the whole index is rebuilt,
                    // which also clears the cache.
                    RefreshIndex();
                    return true;
                }
            }

            return false;
        }

        public void Remove(ITrack track)
        {
            if (track == null)
            {
                return;
            }

            lock (mutex)
            {
                // A track that isn't in the list gives -1, which RemoveAt ignores.
                RemoveAt(GetTrackIndex(track.ID));
            }
        }

        public void RemoveAt(int i)
        {
            lock (mutex)
            {
                if (i >= 0 && i < data.Count)
                {
                    if (data[i] != null)
                    {
                        // Unsubscribing first stops later renames of a removed track from
                        // rebuilding this list's index.
                        data[i].IDChanged -= OnChildrenTrackIDChanged;
                    }

                    data.RemoveAt(i);
                    RefreshIndex();
                }
            }
        }

        /// <summary>
        /// Must run under the mutex. Null entries get no index entry; two tracks sharing an ID
        /// (a rename onto a listed file that is gone) keep one entry, the later position.
        /// </summary>
        void RefreshIndex()
        {
            index.Clear();

            for (int i = 0; i < data.Count; i++)
            {
                if (data[i] != null)
                {
                    index[data[i].ID] = i;
                }
            }

            lastQueryId = "";
            lastQueryIndex = -1;
        }

        /// <summary>
        /// The event carries no old ID, so the index is rebuilt from scratch instead of being
        /// patched.
        /// </summary>
        void OnChildrenTrackIDChanged(object sender, EventArgs args)
        {
            lock (mutex)
            {
                RefreshIndex();
            }
        }

        /// <summary>
        /// Cache for GetTrackIndex. The initial empty string never matches, because GetTrackIndex
        /// rejects empty IDs before checking the cache.
        /// </summary>
        string lastQueryId = "";
        int lastQueryIndex = -1;
        object mutex = new object();
        Dictionary<string, int> index = new Dictionary<string, int>(); // key: id, value: 对应data中的index
        List<ITrack> data = new List<ITrack>();
    }
}
