/*
 * Immutable pair of an ID and a URL, both set once by the constructor.
 */
using Zenvitor.SearchMusic;

namespace Zenvitor.AudioRecorder
{
    public class TrackItemWithUrl
    {
        public string ID { get; private set; }
        public string Url { get; private set; }

        public TrackItemWithUrl(string id, string url)
        {
            this.ID = id;
            this.Url = url;
        }
    }
}
