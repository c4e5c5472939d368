/*
 * Talks to the cloud service that turns audio into text and text into audio. It also computes the
 * MD5 hashes those callers need. For transcription the calls run in order: get a token, upload the
 * file with it, create a task from the returned file name, poll the task until its status leaves
 * processing, then delete it. Every call builds its address from BaseUrl. Answers are read as JSON
 * through ReadField or Json.NET, and failures are logged and turned into null, an empty string or
 * a default result rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Client of the audio/text cloud service. The base address is a setting: the environment
    /// variable ZENVITOR_CLOUD_URL, or http://127.0.0.1:18765/ when it is not set. Every call goes
    /// through HttpClientHelper and returns null (or a result with status -1) on failure.
    /// Protocol: GET token; POST upload?token= (raw body); POST tasks {file, language, duration};
    /// GET tasks/{id}; DELETE tasks/{id}; POST tts {text} answering audio/mpeg.
    /// </summary>
    public static class WebServer
    {
        static ILog log = LogManager.GetLogger(typeof(WebServer));

        /// <summary>
        /// Read again on every access, so a change to the environment variable affects the next
        /// call. A missing slash is added, so the paths appended later join correctly.
        /// </summary>
        public static string BaseUrl
        {
            get
            {
                string url = Environment.GetEnvironmentVariable("ZENVITOR_CLOUD_URL");
                if (string.IsNullOrEmpty(url))
                {
                    url = "http://127.0.0.1:18765/";
                }
                return url.EndsWith("/") ? url : url + "/";
            }
        }

        /// <summary>
        /// Same numbers as AudioTextFileHelper.Status, which compares the same field.
        /// </summary>
        public enum QueryTaskResult_Status
        {
            STATUS_PROCESSING = 1,
            STATUS_RECOGNITIONED = 2,
            STATUS_FAILED = 3
        }

        public class Sentence
        {
            public string Text { get; set; }
        }

        public class TaskResult
        {
            /// <summary>
            /// -1 matches none of the QueryTaskResult_Status values, so a fresh instance, which is
            /// what QueryTaskResult returns on failure, never reads as processing, done or failed.
            /// </summary>
            public int status { get; set; } = -1;
            public List<Sentence> sentences { get; set; } = new List<Sentence>();
        }

        /// <summary>
        /// Returns 32 lowercase hex digits. Any error, such as a missing or locked file, gives ""
        /// rather than null.
        /// </summary>
        public static string ComputeFileMD5(string file)
        {
            try
            {
                using (var md5 = MD5.Create())
                using (var stream = File.OpenRead(file))
                {
                    return ToHex(md5.ComputeHash(stream));
                }
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error in computing MD5 of {0}: {1}", file, ex.Message));
                return "";
            }
        }

        /// <summary>
        /// null is hashed as the empty text. The text is encoded as UTF-8, so non-ASCII text gets
        /// one fixed hash.
        /// </summary>
        public static string ComputeStringMD5(string text)
        {
            using (var md5 = MD5.Create())
            {
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
            }
        }

        public static string GetTokenFromServer()
        {
            // Gives null when the request fails, the answer isn't a JSON object, or the object has
            // no token field.
            return ReadField(HttpClientHelper.HttpClientGet(BaseUrl + "token"), "token");
        }

        /// <summary>
        /// Sends the file as the raw request body and returns the name the server keeps it under.
        /// progress gets 0..100 as the body is written.
        /// </summary>
        public static string UploadFile(string token, string file, Action<int> progress)
        {
            try
            {
                // Disposing the content also disposes the file stream it wraps. If File.OpenRead
                // throws, the catch returns null.
                using (var content = new ProgressStreamContent(File.OpenRead(file), progress))
                {
                    string url = BaseUrl + "upload?token=" + Uri.EscapeDataString(token ?? "");
                    // .Result blocks the calling thread until the upload ends. A failed task
                    // throws an AggregateException, which the catch logs.
                    return ReadField(HttpClientHelper.HttpClientPostAsync(url, content).Result, "file");
                }
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error in uploading {0}: {1}", file, ex.Message));
                return null;
            }
        }

        public static string CreateAudioToTextTask(string fileName, string language, long duration)
        {
            // The anonymous object is serialized as {"file":…,"language":…,"duration":…}, the
            // field names the server reads.
            string json = JsonConvert.SerializeObject(new { file = fileName, language = language, duration = duration });
            return ReadField(HttpClientHelper.HttpClientPost(BaseUrl + "tasks", json, false), "id");
        }

        public static TaskResult QueryTaskResult(string taskId)
        {
            // A null taskId is sent as an empty path segment.
            string json = HttpClientHelper.HttpClientGet(BaseUrl + "tasks/" + Uri.EscapeDataString(taskId ?? ""));
            try
            {
                // A null answer, invalid JSON, or a literal null all end at the default result
                // below, so callers never get null.
                var result = json == null ? null : JsonConvert.DeserializeObject<TaskResult>(json);
                if (result != null)
                {
                    // A sentences field that is null in the JSON would leave the list null, so it
                    // is replaced with an empty one callers can enumerate.
                    result.sentences = result.sentences ?? new List<Sentence>();
                    return result;
                }
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error in parsing task result: {0}", ex.Message));
            }
            return new TaskResult();
        }

        public static void DeleteTaskOnServer(string taskId)
        {
            try
            {
                // Goes to the shared HttpClient directly. Only 200 counts as success; any other
                // code, 204 included, is logged.
                var response = HttpClientHelper.HttpClient.DeleteAsync(BaseUrl + "tasks/" + Uri.EscapeDataString(taskId ?? "")).Result;
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    log.ErrorFormat("Failed to delete task {0}: {1}", taskId, response.StatusCode);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged only; the method returns nothing, so the caller cannot tell
                // whether the task was deleted.
                log.Error(string.Format("Error in deleting task {0}: {1}", taskId, ex.Message));
            }
        }

        /// <summary>
        /// Has the service speak the text and writes the MP3 to outputDir\outputFileName.mp3.
        /// Returns the file path, or null on failure.
        /// </summary>
        public static string GetAudioFromText(string text, string outputDir, string outputFileName)
        {
            string json = JsonConvert.SerializeObject(new { text = text });
            // File.Create below replaces an existing file of this name. A missing outputDir makes
            // it throw, and the catch returns null.
            string path = Path.Combine(outputDir, outputFileName + ".mp3");
            try
            {
                using (Stream stream = HttpClientHelper.HttpClientPostReadStreamAsync(BaseUrl + "tts", json).Result)
                {
                    if (stream == null)
                    {
                        return null;
                    }
                    using (var file = File.Create(path))
                    {
                        // The file is created only after the stream is known to be non-null. If
                        // the copy fails part way, null is returned and whatever was written stays
                        // on disk.
                        stream.CopyTo(file);
                    }
                }
                return path;
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error in getting audio from text: {0}", ex.Message));
                return null;
            }
        }

        private static string ReadField(string json, string name)
        {
            try
            {
                // A missing field gives null. A numeric field is converted to its text by the
                // explicit string cast, so {"id":42} gives "42". An answer that isn't a JSON
                // object throws, and the catch logs the whole answer.
                return json == null ? null : (string)JObject.Parse(json)[name];
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error in parsing answer {0}: {1}", json, ex.Message));
                return null;
            }
        }

        private static string ToHex(byte[] hash)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
            {
                // Two lowercase digits per byte keep leading zeros: byte 10 becomes "0a", so a
                // 16-byte hash is always 32 characters.
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// A file body written in 64 KB pieces, reporting the percentage sent after each.
        /// </summary>
        private class ProgressStreamContent : StreamContent
        {
            private readonly Stream source;
            private readonly Action<int> progress;

            /// <summary>
            /// The stream also goes to the base class, so disposing the content disposes the file.
            /// </summary>
            public ProgressStreamContent(Stream source, Action<int> progress) : base(source)
            {
                this.source = source;
                // A null callback becomes a no-op, so the loop can report without checking.
                this.progress = progress ?? (p => { });
            }

            protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
            {
                byte[] buffer = new byte[65536];
                long total = source.Length, sent = 0;
                int read;
                // Rewinding lets a second serialization send the whole file again. Reading Length
                // and Position needs a seekable stream, which a file stream is.
                source.Position = 0;
                progress(0);
                while ((read = await source.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    await stream.WriteAsync(buffer, 0, read);
                    sent += read;
                    // The product is taken in long, so big files don't overflow. For a
                    // 1,000,000-byte file the first 65536 bytes report 6, and the last piece
                    // reports 100. An empty file gets only the 0 report.
                    progress(total > 0 ? (int)(sent * 100 / total) : 100);
                }
            }
        }
    }
}
