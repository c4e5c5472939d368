// Replaces the audio/text cloud service that WebServer talks to. A stand-in server on 127.0.0.1 that
// does the real work with local tools: English speech recognition by pocketsphinx (no Chinese model
// is served, so "cn" is refused), text to MP3 by espeak-ng and ffmpeg. Tokens, uploads and tasks
// live in memory until the process ends.
//   GET  /token                  -> {"token":"..."}
//   POST /upload?token=T (body)  -> {"file":"..."}
//   POST /tasks {"file","language","duration"} -> {"id":"..."}
//   GET  /tasks/{id}             -> {"status":0 none|1 processing|2 recognised|3 failed,"sentences":[{"Text":"..."}]}
//   DELETE /tasks/{id}           -> {}
//   POST /tts {"text"}           -> audio/mpeg
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zenvitor.CloudService
{
    class TaskEntry
    {
        public string File;
        public int Status = 1;
        public List<string> Sentences = new List<string>();
    }

    static class Program
    {
        static string workDir;
        static readonly ConcurrentDictionary<string, bool> tokens = new ConcurrentDictionary<string, bool>();
        static readonly ConcurrentDictionary<string, string> uploads = new ConcurrentDictionary<string, string>();
        static readonly ConcurrentDictionary<string, TaskEntry> tasks = new ConcurrentDictionary<string, TaskEntry>();

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18765;
            workDir = Path.Combine(Path.GetTempPath(), "zenvitor-cloud-" + port);
            Directory.CreateDirectory(workDir);

            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Console.WriteLine("Cloud service stand-in listening on http://127.0.0.1:{0}/", port);
            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        static void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath.Trim('/');
            string method = request.HttpMethod;
            Console.WriteLine("{0} {1}", method, request.Url.PathAndQuery);
            try
            {
                if (method == "GET" && path == "token")
                {
                    string token = Guid.NewGuid().ToString("N");
                    tokens[token] = true;
                    Reply(context, 200, new { token = token });
                }
                else if (method == "POST" && path == "upload")
                {
                    if (!tokens.ContainsKey(request.QueryString["token"] ?? ""))
                    {
                        Reply(context, 401, new { error = "invalid token" });
                        return;
                    }
                    string name = Guid.NewGuid().ToString("N");
                    string file = Path.Combine(workDir, name + ".upload");
                    using (var output = File.Create(file))
                    {
                        request.InputStream.CopyTo(output);
                    }
                    uploads[name] = file;
                    Reply(context, 200, new { file = name });
                }
                else if (method == "POST" && path == "tasks")
                {
                    var body = JObject.Parse(ReadBody(request));
                    string language = (string)body["language"];
                    string file;
                    if (language != "en")
                    {
                        Reply(context, 400, new { error = "language not supported: " + language });
                    }
                    else if (!uploads.TryGetValue((string)body["file"] ?? "", out file))
                    {
                        Reply(context, 400, new { error = "unknown file" });
                    }
                    else
                    {
                        string id = Guid.NewGuid().ToString("N");
                        var entry = new TaskEntry { File = file };
                        tasks[id] = entry;
                        long duration = (long?)body["duration"] ?? 0;
                        Task.Factory.StartNew(() => Recognise(id, entry, duration));
                        Reply(context, 200, new { id = id });
                    }
                }
                else if (path.StartsWith("tasks/") && (method == "GET" || method == "DELETE"))
                {
                    string id = path.Substring("tasks/".Length);
                    TaskEntry entry;
                    if (method == "GET")
                    {
                        tasks.TryGetValue(id, out entry);
                        Reply(context, 200, new
                        {
                            status = entry == null ? 0 : entry.Status,
                            sentences = entry == null || entry.Status != 2 ? new object[0] : entry.Sentences.Select(s => new { Text = s }).ToArray()
                        });
                    }
                    else
                    {
                        if (tasks.TryRemove(id, out entry))
                        {
                            string name;
                            uploads.TryRemove(Path.GetFileNameWithoutExtension(entry.File), out name);
                            TryDelete(entry.File);
                        }
                        Reply(context, 200, new { });
                    }
                }
                else if (method == "POST" && path == "tts")
                {
                    string text = (string)JObject.Parse(ReadBody(request))["text"];
                    byte[] mp3 = string.IsNullOrWhiteSpace(text) ? null : Speak(text);
                    if (mp3 == null)
                    {
                        Reply(context, 400, new { error = "no speech made" });
                        return;
                    }
                    context.Response.StatusCode = 200;
                    context.Response.ContentType = "audio/mpeg";
                    context.Response.ContentLength64 = mp3.Length;
                    context.Response.OutputStream.Write(mp3, 0, mp3.Length);
                    context.Response.Close();
                }
                else
                {
                    Reply(context, 404, new { error = "not found" });
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: {0}", ex);
                try
                {
                    Reply(context, 500, new { error = ex.Message });
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 16 kHz mono WAV by ffmpeg (cut to the paid duration), then pocketsphinx's English model;
        /// each utterance it prints becomes one sentence.
        /// </summary>
        static void Recognise(string id, TaskEntry entry, long duration)
        {
            string wav = Path.Combine(workDir, id + ".wav");
            string output;
            string limit = duration > 0 ? " -t " + duration : "";
            if (Run("ffmpeg", string.Format("-loglevel error -y -i \"{0}\" -vn -ac 1 -ar 16000{1} \"{2}\"", entry.File, limit, wav), null, out output) == 0
                && Run("pocketsphinx_continuous", string.Format("-infile \"{0}\" -logfn /dev/null", wav), null, out output) == 0)
            {
                var lines = output.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
                entry.Sentences = lines.Select((l, i) => (i > 0 ? " " : "") + char.ToUpper(l[0]) + l.Substring(1) + ".").ToList();
                entry.Status = 2;
            }
            else
            {
                entry.Status = 3;
            }
            TryDelete(wav);
            Console.WriteLine("Task {0}: status {1}, {2} sentence(s)", id, entry.Status, entry.Sentences.Count);
        }

        /// <summary>
        /// espeak-ng speaks the text (its cmn voice when the text holds Chinese), ffmpeg makes the MP3.
        /// </summary>
        static byte[] Speak(string text)
        {
            string name = Path.Combine(workDir, Guid.NewGuid().ToString("N"));
            string voice = text.Any(c => c >= '\u4e00' && c <= '\u9fff') ? "cmn" : "en-us";
            string output;
            try
            {
                if (Run("espeak-ng", string.Format("-v {0} -w \"{1}.wav\" --stdin", voice, name), text, out output) == 0
                    && Run("ffmpeg", string.Format("-loglevel error -y -i \"{0}.wav\" -codec:a libmp3lame -b:a 128k \"{0}.mp3\"", name), null, out output) == 0)
                {
                    return File.ReadAllBytes(name + ".mp3");
                }
                return null;
            }
            finally
            {
                TryDelete(name + ".wav");
                TryDelete(name + ".mp3");
            }
        }

        static int Run(string exe, string arguments, string input, out string output)
        {
            var info = new ProcessStartInfo(exe, arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = input != null,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var process = Process.Start(info))
            {
                var stdout = process.StandardOutput.ReadToEndAsync();
                var stderr = process.StandardError.ReadToEndAsync();
                if (input != null)
                {
                    byte[] bytes = new UTF8Encoding(false).GetBytes(input);
                    process.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
                    process.StandardInput.Close();
                }
                output = stdout.Result;
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    Console.WriteLine("{0} failed ({1}): {2}", exe, process.ExitCode, stderr.Result);
                }
                return process.ExitCode;
            }
        }

        static string ReadBody(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        static void Reply(HttpListenerContext context, int status, object body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static void TryDelete(string file)
        {
            try
            {
                File.Delete(file);
            }
            catch
            {
            }
        }
    }
}
