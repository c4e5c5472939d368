// Replaces the maker's audio editing library (Zenvitor.AudioEditor). Does the real work: ffmpeg decodes
// a file to 44.1 kHz 16-bit stereo PCM held in memory, the edits work on sample ranges of it, the
// waveform view gets min/max peaks, and ffmpeg encodes the export.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using log4net;
using Zenvitor.AudioConverter;

namespace Zenvitor.AudioEditor
{
    public static class Config
    {
        public static string LogFile
        {
            get { return FFmpeg.LogFile("AudioEditor"); }
        }
    }

    public enum enumEditorState
    {
        Closed,
        Loading,
        Waveform,
        Opened,
        Processing,
        Exporting,
        Exported,
        Saved,
        Failed,
        Canceled
    }

    /// <summary>How a clip or a file is put into the audio.</summary>
    public enum enumEditMode
    {
        /// <summary>At the end.</summary>
        Append,
        /// <summary>At the caret (selection start), moving the rest right.</summary>
        Insert,
        /// <summary>Added to the audio from the caret on (longer than the rest: the audio grows).</summary>
        Mix,
        /// <summary>Replaces the audio from the caret on.</summary>
        Overwrite
    }

    public class EditorEventArgs : EventArgs
    {
        public enumEditorState State { get; internal set; }
        /// <summary>The file being loaded, applied or written.</summary>
        public string FileName { get; internal set; }
        /// <summary>Why it failed (Failed only).</summary>
        public string Message { get; internal set; }
    }

    public delegate void EditorStateChangedEventHandler(Editor sender, EditorEventArgs e);
    public delegate void EditorProcessChangedEventHandler(Editor sender, int percent);

    public class Editor
    {
        private static ILog log = LogManager.GetLogger(typeof(Editor));

        public const int SampleRate = 44100;
        public const int Channels = 2;
        private const int Block = 256;

        public static string[] ExportFormats
        {
            get { return (string[])FFmpeg.Formats.Clone(); }
        }

        public static string[] ExportQualitys
        {
            get { return (string[])FFmpeg.Qualities.Clone(); }
        }

        public event EditorStateChangedEventHandler onStateChanged;
        public event EditorProcessChangedEventHandler onProcessChanged;

        private short[] data = new short[0];
        private short[] clipboard;
        private short[] blockMin = new short[0], blockMax = new short[0];
        private long selStart, selEnd;
        private volatile bool cancel;
        private volatile bool busy;
        private readonly object sync = new object();

        public bool IsLoaded { get; private set; }
        public bool IsBusy { get { return busy; } }
        public bool IsModified { get; private set; }

        public long Length
        {
            get { return data.Length / Channels; }
        }

        public long SelectionStart { get { return selStart; } }
        public long SelectionEnd { get { return selEnd; } }
        public bool HasSelection { get { return selEnd > selStart; } }
        public bool HasClipboard { get { return clipboard != null && clipboard.Length > 0; } }

        public static long MsToFrames(double ms)
        {
            return (long)Math.Round(ms * SampleRate / 1000.0);
        }

        public static double FramesToMs(long frames)
        {
            return frames * 1000.0 / SampleRate;
        }

        public void Select(long start, long end)
        {
            if (end < start)
            {
                long t = start; start = end; end = t;
            }
            selStart = Math.Max(0, Math.Min(start, Length));
            selEnd = Math.Max(0, Math.Min(end, Length));
        }

        public void SelectAll()
        {
            Select(0, Length);
        }

        #region Asynchronous work

        public void LoadFile(string path)
        {
            StartWork(path, () =>
            {
                Raise(enumEditorState.Loading, path);
                short[] pcm = Decode(path, () => Raise(enumEditorState.Waveform, path));
                if (pcm == null)
                {
                    return;
                }
                lock (sync)
                {
                    data = pcm;
                    IsLoaded = true;
                    IsModified = false;
                    selStart = selEnd = 0;
                    BuildBlocks();
                }
                Progress(100);
                Raise(enumEditorState.Opened, path);
            });
        }

        public void CancelLoadFile()
        {
            cancel = true;
        }

        /// <summary>Decodes another file and puts it in like Paste(mode).</summary>
        public void ApplyFile(string path, enumEditMode mode)
        {
            StartWork(path, () =>
            {
                Raise(enumEditorState.Processing, path);
                short[] pcm = Decode(path, null);
                if (pcm == null)
                {
                    return;
                }
                lock (sync)
                {
                    Put(pcm, mode);
                }
                Raise(enumEditorState.Opened, path);
            });
        }

        public void Export(string path, string format, string quality)
        {
            Write(path, format, quality, enumEditorState.Exported, 0, long.MaxValue);
        }

        /// <summary>Exports frames [from, to) only.</summary>
        public void Export(string path, string format, string quality, long from, long to)
        {
            Write(path, format, quality, enumEditorState.Exported, from, to);
        }

        public void SaveAs(string path)
        {
            string format = Path.GetExtension(path).TrimStart('.').ToUpperInvariant();
            if (format == "AIF")
            {
                format = "AIFF";
            }
            Write(path, Array.IndexOf(FFmpeg.Formats, format) >= 0 ? format : "WAV", "High", enumEditorState.Saved, 0, long.MaxValue);
        }

        private void Write(string path, string format, string quality, enumEditorState done, long from, long to)
        {
            StartWork(path, () =>
            {
                Raise(enumEditorState.Exporting, path);
                short[] pcm;
                long first, end;
                lock (sync)
                {
                    pcm = data;
                    first = Math.Max(0, Math.Min(from, Length)) * Channels * 2;
                    end = Math.Max(0, Math.Min(to, Length)) * Channels * 2;
                }
                string file = FFmpeg.LocalPath(path);
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                string error;
                bool ok = FFmpeg.Run(string.Format("-y -f s16le -ar {0} -ac {1} -i - {2} {3}", SampleRate, Channels,
                    FFmpeg.CodecArgs(format, quality), FFmpeg.Quote(file)), null, () => cancel, out error, null, stream =>
                    {
                        var buffer = new byte[64 * 1024];
                        long offset = first;
                        while (offset < end && !cancel)
                        {
                            int n = (int)Math.Min(buffer.Length, end - offset);
                            Buffer.BlockCopy(pcm, (int)offset, buffer, 0, n);
                            stream.Write(buffer, 0, n);
                            offset += n;
                            Progress((int)((offset - first) * 100 / (end - first)));
                        }
                    });
                if (!ok)
                {
                    Converter.TryDelete(file);
                    Fail(path, cancel ? null : error);
                    return;
                }
                if (done == enumEditorState.Saved)
                {
                    IsModified = false;
                }
                Raise(done, path);
            });
        }

        private void StartWork(string path, Action work)
        {
            if (busy)
            {
                throw new InvalidOperationException("The editor is busy.");
            }
            busy = true;
            cancel = false;
            var thread = new Thread(() =>
            {
                try
                {
                    work();
                }
                catch (Exception e)
                {
                    log.Error("Editor work failed.", e);
                    Fail(path, e.Message);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Decodes to interleaved stereo 16-bit PCM with progress, calling decoding (if any) once
        /// the file is known to hold audio; null (and Failed/Canceled raised) on failure.
        /// </summary>
        private short[] Decode(string path, Action decoding)
        {
            var info = MediaInfo.GetInfo(path);
            if (info == null)
            {
                Fail(path, "No audio in the file.");
                return null;
            }
            if (decoding != null)
            {
                decoding();
            }
            using (var ms = new MemoryStream())
            {
                string error;
                bool ok = FFmpeg.Run(string.Format("-i {0} -map 0:a:0 -f s16le -acodec pcm_s16le -ar {1} -ac {2} -",
                    FFmpeg.QuotePath(path), SampleRate, Channels), t => Progress(Converter.Percent(t, info.Seconds)), () => cancel, out error, ms);
                if (!ok)
                {
                    Fail(path, cancel ? null : error);
                    return null;
                }
                int frames = (int)(ms.Length / (2 * Channels));
                var pcm = new short[frames * Channels];
                Buffer.BlockCopy(ms.GetBuffer(), 0, pcm, 0, pcm.Length * 2);
                return pcm;
            }
        }

        #endregion

        #region Edits

        public bool Copy()
        {
            if (!CanEdit() || !HasSelection)
            {
                return false;
            }
            lock (sync)
            {
                clipboard = Slice(selStart, selEnd);
            }
            return true;
        }

        public bool Cut()
        {
            return Copy() && Delete();
        }

        public bool Delete()
        {
            if (!CanEdit() || !HasSelection)
            {
                return false;
            }
            lock (sync)
            {
                var result = new short[data.Length - (selEnd - selStart) * Channels];
                Array.Copy(data, 0, result, 0, selStart * Channels);
                Array.Copy(data, selEnd * Channels, result, selStart * Channels, data.Length - selEnd * Channels);
                Changed(result, selStart, selStart);
            }
            return true;
        }

        /// <summary>Keeps only the selection.</summary>
        public bool Trim()
        {
            if (!CanEdit() || !HasSelection)
            {
                return false;
            }
            lock (sync)
            {
                var result = Slice(selStart, selEnd);
                Changed(result, 0, result.Length / Channels);
            }
            return true;
        }

        public bool Paste(enumEditMode mode)
        {
            if (!CanEdit() || !HasClipboard)
            {
                return false;
            }
            lock (sync)
            {
                Put(clipboard, mode);
            }
            return true;
        }

        public bool InsertSilence(long ms)
        {
            if (!CanEdit() || ms <= 0)
            {
                return false;
            }
            lock (sync)
            {
                Put(new short[MsToFrames(ms) * Channels], enumEditMode.Insert);
            }
            return true;
        }

        public void Close()
        {
            lock (sync)
            {
                data = new short[0];
                blockMin = blockMax = new short[0];
                selStart = selEnd = 0;
                IsLoaded = false;
                IsModified = false;
            }
            Raise(enumEditorState.Closed, null);
        }

        private bool CanEdit()
        {
            return IsLoaded && !busy;
        }

        private short[] Slice(long start, long end)
        {
            var result = new short[(end - start) * Channels];
            Array.Copy(data, start * Channels, result, 0, result.Length);
            return result;
        }

        private void Put(short[] clip, enumEditMode mode)
        {
            long at = mode == enumEditMode.Append ? Length : selStart;
            long frames = clip.Length / Channels;
            short[] result;
            if (mode == enumEditMode.Append || mode == enumEditMode.Insert)
            {
                result = new short[data.Length + clip.Length];
                Array.Copy(data, 0, result, 0, at * Channels);
                Array.Copy(clip, 0, result, at * Channels, clip.Length);
                Array.Copy(data, at * Channels, result, (at + frames) * Channels, data.Length - at * Channels);
            }
            else
            {
                result = new short[Math.Max(data.Length, (at + frames) * Channels)];
                Array.Copy(data, result, data.Length);
                long offset = at * Channels;
                for (long i = 0; i < clip.Length; i++)
                {
                    int v = mode == enumEditMode.Mix ? result[offset + i] + clip[i] : clip[i];
                    result[offset + i] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, v));
                }
            }
            Changed(result, at, at + frames);
        }

        private void Changed(short[] result, long start, long end)
        {
            data = result;
            IsModified = true;
            BuildBlocks();
            Select(start, end);
        }

        #endregion

        #region Waveform

        /// <summary>
        /// Min and max (-1..1, both channels) of each of width columns over frames [from, to):
        /// [2i] = min, [2i+1] = max. Columns past the end are 0.
        /// </summary>
        public float[] Peaks(long from, long to, int width)
        {
            var result = new float[Math.Max(0, width) * 2];
            lock (sync)
            {
                long length = Length;
                if (width <= 0 || to <= from || length == 0)
                {
                    return result;
                }
                double perColumn = (double)(to - from) / width;
                for (int i = 0; i < width; i++)
                {
                    long a = from + (long)(i * perColumn);
                    long b = Math.Max(a + 1, from + (long)((i + 1) * perColumn));
                    a = Math.Max(0, a);
                    b = Math.Min(length, b);
                    if (a >= b)
                    {
                        continue;
                    }
                    int min = 0, max = 0;
                    bool first = true;
                    long f = a;
                    while (f < b)
                    {
                        if (f % Block == 0 && f + Block <= b)
                        {
                            int bi = (int)(f / Block);
                            if (first || blockMin[bi] < min) min = blockMin[bi];
                            if (first || blockMax[bi] > max) max = blockMax[bi];
                            first = false;
                            f += Block;
                            continue;
                        }
                        for (int c = 0; c < Channels; c++)
                        {
                            short v = data[f * Channels + c];
                            if (first || v < min) min = v;
                            if (first || v > max) max = v;
                            first = false;
                        }
                        f++;
                    }
                    result[2 * i] = min / 32768f;
                    result[2 * i + 1] = max / 32768f;
                }
            }
            return result;
        }

        private void BuildBlocks()
        {
            long length = Length;
            int count = (int)((length + Block - 1) / Block);
            blockMin = new short[count];
            blockMax = new short[count];
            for (int bi = 0; bi < count; bi++)
            {
                short min = short.MaxValue, max = short.MinValue;
                long end = Math.Min(length, (long)(bi + 1) * Block) * Channels;
                for (long i = (long)bi * Block * Channels; i < end; i++)
                {
                    short v = data[i];
                    if (v < min) min = v;
                    if (v > max) max = v;
                }
                blockMin[bi] = min;
                blockMax[bi] = max;
            }
        }

        #endregion

        private void Progress(int percent)
        {
            var handler = onProcessChanged;
            if (handler != null)
            {
                try
                {
                    handler(this, Math.Max(0, Math.Min(100, percent)));
                }
                catch (Exception e)
                {
                    log.Error("Error in an editor progress handler.", e);
                }
            }
        }

        private void Fail(string path, string message)
        {
            if (message == null)
            {
                Raise(enumEditorState.Canceled, path);
                return;
            }
            log.ErrorFormat("Editor failed on {0}: {1}", path, message);
            Raise(enumEditorState.Failed, path, message);
        }

        private void Raise(enumEditorState state, string path, string message = null)
        {
            if (state == enumEditorState.Opened || state == enumEditorState.Exported || state == enumEditorState.Saved
                || state == enumEditorState.Failed || state == enumEditorState.Canceled)
            {
                // The work is over before its end is told, so a handler may start the next job.
                busy = false;
            }
            var handler = onStateChanged;
            if (handler != null)
            {
                try
                {
                    handler(this, new EditorEventArgs { State = state, FileName = path, Message = message });
                }
                catch (Exception e)
                {
                    log.Error("Error in an editor state handler.", e);
                }
            }
        }
    }
}
