// Replaces the maker's CD burning library (Zenvitor.CDBurner). Stand-in for the CD drive: the one
// drive is the folder of the virtual drive (setting ZENVITOR_CD_DRIVE, see CDRipper/VirtualDrive.cs)
// and always holds a blank CD-R. Burning does real work: an audio CD gets each file converted by
// ffmpeg to 44.1 kHz 16-bit stereo WAV and written into the folder as a numbered track; a data CD
// gets the files copied unchanged into a subfolder named after the volume.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using log4net;
using Zenvitor.AudioConverter;
using Zenvitor.CDRipper;

namespace Zenvitor.CDBurner
{
    public static class Config
    {
        public static string LogFile
        {
            get { return FFmpeg.LogFile("CDBurner"); }
        }
    }

    public enum enumBurnState
    {
        bsConvert,
        bsWrite,
        bsCompleted,
        bsError
    }

    public enum enumDiscType
    {
        dtMusic,
        dtData
    }

    public class DeviceInfo
    {
        public int Index { get; internal set; }
        public string Desc { get; internal set; }

        public override string ToString()
        {
            return Desc;
        }
    }

    /// <summary>What DetectMedia finds in the drive.</summary>
    public class DiscMedia
    {
        public bool IsSupported { get; internal set; }
        public string MediaType { get; internal set; }
    }

    public class CDBurnerEventArgs : EventArgs
    {
        public enumBurnState State { get; internal set; }
        /// <summary>The source file the event is about; empty for the end of the whole burn.</summary>
        public string WritingFile { get; internal set; }
        /// <summary>Percent 0-100 of the current step (of the whole write for a data CD).</summary>
        public int Process { get; internal set; }
    }

    public delegate void BurnStatusChangedEventHandler(CDBurnerEventArgs e);
    public delegate void CDPlayerStatusChangedEventHandler(DeviceInfo device, bool isReady);

    public static class CDBurner
    {
        private static ILog log = LogManager.GetLogger(typeof(CDBurner));
        private static DeviceInfo device = new DeviceInfo { Index = 0, Desc = VirtualDrive.Name };
        private static bool inited;
        private static volatile bool stopping;
        private static volatile bool burning;

        /// <summary>
        /// Per file of an audio CD: bsConvert with percent, bsWrite with percent, then bsCompleted (or
        /// bsError) naming the file; a data CD: bsWrite with the percent of all bytes, and at the end
        /// bsCompleted naming no file.
        /// </summary>
        public static event BurnStatusChangedEventHandler onBurnStatusChanged;
        public static event CDPlayerStatusChangedEventHandler onCDPlayerStatusChanged;

        /// <summary>Seconds on an audio CD (80 minutes).</summary>
        public static int MaxDuration
        {
            get { return 80 * 60; }
        }

        /// <summary>Bytes on a data CD (700 MB).</summary>
        public static long MaxSize
        {
            get { return 700L * 1024 * 1024; }
        }

        /// <summary>Opens the door (state) after a burn; it closes again by itself after 3 seconds.</summary>
        public static bool AutoEjectCD { get; set; }

        /// <summary>Name of a data CD: its files go into a subfolder of this name.</summary>
        public static string VolumeName { get; set; }

        private static string TempFolder
        {
            get { return Path.Combine(Path.GetTempPath(), "ZenvitorCDBurner"); }
        }

        public static void Init()
        {
            if (inited)
            {
                return;
            }
            inited = true;
            VirtualDrive.DoorChanged += ready =>
            {
                var handler = onCDPlayerStatusChanged;
                if (handler != null)
                {
                    handler(device, !VirtualDrive.DoorOpen);
                }
            };
        }

        public static DeviceInfo[] GetDevices()
        {
            return new DeviceInfo[] { device };
        }

        /// <summary>A blank CD-R while the door is closed; nothing while it is open.</summary>
        public static DiscMedia DetectMedia(DeviceInfo dev)
        {
            if (dev == null || VirtualDrive.DoorOpen)
            {
                return new DiscMedia { IsSupported = false, MediaType = "" };
            }
            return new DiscMedia { IsSupported = true, MediaType = "CD-R (blank)" };
        }

        public static string[] GetLocalFiles(string filterName)
        {
            return FFmpeg.BrowseFiles(filterName);
        }

        public static MediaInfo[] GetMediaInfos(string[] files)
        {
            return Converter.GetMediaInfos(files);
        }

        public static void ClearTempFiles()
        {
            if (burning)
            {
                return;
            }
            try
            {
                if (Directory.Exists(TempFolder))
                {
                    Directory.Delete(TempFolder, true);
                }
            }
            catch (Exception e)
            {
                log.WarnFormat("Temp files not cleared: {0}", e.Message);
            }
        }

        public static void StartBurn(string[] files, enumDiscType type, DeviceInfo dev)
        {
            if (burning)
            {
                throw new InvalidOperationException("A burn is already running.");
            }
            if (DetectMedia(dev).IsSupported == false)
            {
                throw new InvalidOperationException("No blank disc in the drive.");
            }
            stopping = false;
            burning = true;
            var thread = new Thread(() =>
            {
                try
                {
                    if (type == enumDiscType.dtMusic)
                    {
                        BurnAudio(files);
                    }
                    else
                    {
                        BurnData(files);
                    }
                }
                catch (Exception e)
                {
                    log.Error("Burn failed.", e);
                }
                finally
                {
                    burning = false;
                }
                if (type == enumDiscType.dtData)
                {
                    Raise(enumBurnState.bsCompleted, "", 100);
                }
                if (AutoEjectCD && !stopping)
                {
                    // The tray opens, and a few seconds later closes on a new blank disc.
                    VirtualDrive.DoorOpen = true;
                    Thread.Sleep(3000);
                    VirtualDrive.DoorOpen = false;
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public static void StopBurn()
        {
            stopping = true;
        }

        private static void BurnAudio(string[] files)
        {
            Directory.CreateDirectory(TempFolder);
            int number = VirtualDrive.AudioFiles().Length;
            for (int i = 0; i < files.Length; i++)
            {
                string file = files[i];
                if (stopping)
                {
                    Raise(enumBurnState.bsError, file, 0);
                    continue;
                }
                string wav = Path.Combine(TempFolder, Guid.NewGuid().ToString("N") + ".wav");
                try
                {
                    var info = MediaInfo.GetInfo(file);
                    string error;
                    Raise(enumBurnState.bsConvert, file, 0);
                    bool ok = info != null && FFmpeg.Run(string.Format("-y -i {0} -map 0:a:0 -map_metadata -1 -ar 44100 -ac 2 -c:a pcm_s16le -f wav {1}",
                        FFmpeg.QuotePath(file), FFmpeg.QuotePath(wav)),
                        t => Raise(enumBurnState.bsConvert, file, Converter.Percent(t, info.Seconds)), () => stopping, out error);
                    if (!ok)
                    {
                        log.ErrorFormat("Failed to convert {0} for the audio CD.", file);
                        Raise(enumBurnState.bsError, file, 0);
                        continue;
                    }
                    Raise(enumBurnState.bsConvert, file, 100);
                    number++;
                    string target = FFmpeg.NoDuplicateName(Path.Combine(VirtualDrive.Folder,
                        string.Format("{0:00} {1}.wav", number, FFmpeg.SafeFileName(Path.GetFileNameWithoutExtension(file)))));
                    if (!Write(wav, target, 0, new FileInfo(wav).Length, p => Raise(enumBurnState.bsWrite, file, p)))
                    {
                        Raise(enumBurnState.bsError, file, 0);
                        continue;
                    }
                    Raise(enumBurnState.bsCompleted, file, 100);
                }
                catch (Exception e)
                {
                    log.ErrorFormat("Failed to burn {0}: {1}", file, e.Message);
                    Raise(enumBurnState.bsError, file, 0);
                }
                finally
                {
                    Converter.TryDelete(wav);
                }
            }
        }

        private static void BurnData(string[] files)
        {
            string volume = FFmpeg.SafeFileName(VolumeName ?? "");
            string folder = string.IsNullOrEmpty(volume) ? VirtualDrive.Folder : Path.Combine(VirtualDrive.Folder, volume);
            Directory.CreateDirectory(folder);
            long total = Math.Max(1, files.Where(File.Exists).Sum(f => new FileInfo(f).Length)), done = 0;
            foreach (string file in files)
            {
                if (stopping)
                {
                    return;
                }
                try
                {
                    string target = Path.Combine(folder, Path.GetFileName(file));
                    long length = new FileInfo(file).Length;
                    if (!Write(file, target, done, total, p => Raise(enumBurnState.bsWrite, file, p)))
                    {
                        Raise(enumBurnState.bsError, file, 0);
                        return;
                    }
                    done += length;
                }
                catch (Exception e)
                {
                    log.ErrorFormat("Failed to write {0}: {1}", file, e.Message);
                    Raise(enumBurnState.bsError, file, 0);
                    return;
                }
            }
        }

        /// <summary>Copies source to target in blocks, reporting (offset + copied) / total as a percent; false when stopped.</summary>
        private static bool Write(string source, string target, long offset, long total, Action<int> progress)
        {
            var buffer = new byte[256 * 1024];
            long copied = 0;
            int last = -1;
            using (var input = File.OpenRead(source))
            using (var output = File.Create(target))
            {
                int n;
                while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (stopping)
                    {
                        break;
                    }
                    output.Write(buffer, 0, n);
                    copied += n;
                    int p = (int)Math.Min(100, (offset + copied) * 100 / Math.Max(1, total));
                    if (p != last)
                    {
                        last = p;
                        progress(p);
                    }
                }
            }
            if (stopping)
            {
                Converter.TryDelete(target);
                return false;
            }
            return true;
        }

        private static void Raise(enumBurnState state, string file, int process)
        {
            var handler = onBurnStatusChanged;
            if (handler == null)
            {
                return;
            }
            try
            {
                handler(new CDBurnerEventArgs { State = state, WritingFile = file, Process = process });
            }
            catch (Exception ex)
            {
                log.Error("Error in a burn event handler.", ex);
            }
        }
    }
}
