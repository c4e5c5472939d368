/*
 * Runs the download and identification paths end to end. Catalogue search yields TrackItems, and
 * DownTrack wraps one of these, a link or a local file together with a target path.
 * DownloadHelper.AddToDownload queues it, and the main form's Download page moves each finished
 * track from its downloadingList to the dgvCompleted grid, which the tests poll through Finished
 * and WaitFinished. Output format, quality and Downloader.OutputFolder are global, so each test
 * saves them and restores them in finally, where it also removes its DownTrack. ffmpeg makes the
 * source audio, and ffprobe checks the codec and length of what lands.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.MusicDownloader;
using Zenvitor.SearchMusic;
using Zenvitor.Utils.ID3;

namespace Zenvitor.AudioRecorder.Tests
{
    /// <summary>
    /// Search, downloads and identification through DownloadHelper, DownTrack, DownloadIO and
    /// MusicIdentifyHelper as the pages call them, with the main form made as the program makes it:
    /// its Download page answers DownloadHelper's events (url lookups, finished tracks) and keeps
    /// the lists. The music service is the catalogue the build copies beside the tests.
    /// </summary>
    public class OnlineMusicTests
    {
        private readonly string outDir;

        public OnlineMusicTests()
        {
            TestEnv.NewFolder();
            // Each test gets its own output folder, so files from one test never meet another's
            // expectations.
            outDir = TestEnv.NewFolder();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static DownloadContent DownloadPage()
        {
            // Both steps run on the UI thread, which owns the main form and the page.
            TestEnv.OnUI(() => DownloadHelper.Initialize());
            return TestEnv.OnUI(() => Field<DownloadContent>(TestEnv.MainForm(), "contentDownload"));
        }

        /// <summary>The files of the page's finished list.</summary>
        private static List<Track> Finished(DownloadContent page)
        {
            return TestEnv.OnUI(() =>
            {
                var list = Field<DataGridViewPlayList>(page, "dgvCompleted");
                // Items that are not Track objects are dropped, so only finished files are
                // compared.
                return Enumerable.Range(0, list.Count).Select(i => list.GetItemByIndex(i) as Track).Where(t => t != null).ToList();
            });
        }

        private static Track WaitFinished(DownloadContent page, string file, int ms)
        {
            Track track = null;
            // The assignment inside the lambda keeps the matching track for the caller, and a
            // timeout failure names the missing file.
            Assert.True(TestEnv.WaitFor(() => (track = Finished(page).FirstOrDefault(t => t.FullPath == file)) != null, ms), "not finished: " + file);
            return track;
        }

        private static string Run(string exe, string args)
        {
            var psi = new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(psi))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // The failure message carries the command line.
                Assert.True(p.ExitCode == 0, exe + " " + args);
                return text.Trim();
            }
        }

        /// <summary>"codec,duration" of the first audio stream.</summary>
        private static string Probe(string file, out double seconds)
        {
            // ffprobe prints the stream section before the format section, so splitting on
            // newlines and commas gives the codec first and the duration second, e.g. "vorbis" and
            // "8.000000".
            string[] f = Run("ffprobe", "-v error -select_streams a:0 -show_entries stream=codec_name:format=duration -of csv=p=0 \"" + file + "\"")
                .Split(new[] { '\n', ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Trim also drops a carriage return left at the line end.
            seconds = double.Parse(f[1].Trim(), CultureInfo.InvariantCulture);
            return f[0].Trim();
        }

        private static string CatalogueFile(string id)
        {
            // Catalogue songs sit in a Catalogue folder beside the test binaries, named by id with
            // an .mp3 extension.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Catalogue", id + ".mp3");
        }

        /// <summary>Keeps a file of the user data folder and puts it back (or deletes it) afterwards.</summary>
        private static void KeepingDataFile(string name, Action a)
        {
            string file = Path.Combine(AppConfig.UserAppDataPath, "data", name);
            // null records that the file did not exist, so finally deletes whatever the action
            // created.
            byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                a();
            }
            finally
            {
                if (kept != null)
                {
                    File.WriteAllBytes(file, kept);
                }
                else
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void ASearchResultDownloadsInTheChosenFormatAndMovesToTheFinishedList()
        {
            var page = DownloadPage();
            // Saved for finally, as the test changes both.
            string format = AppConfig.DownOutputFormat, folder = Downloader.OutputFolder;
            AppConfig.DownOutputFormat = "OGG";
            // Named as the program names its folders (FileDirectoryHelper), with '\'.
            Downloader.OutputFolder = outDir + "\\Download\\";
            DownTrack dtrack = null;
            try
            {
                // Mixed-case words drawn from the track name and the artist name find one item,
                // while "quiet" alone finds two; Single fails on anything but one result.
                var item = Music.Search("quiet KITES").Single();
                Assert.Equal(new[] { "Paper Kites", "The Quiet Hours", "First Light" }, new[] { item.TrackName, item.ArtistName, item.AlbumName });
                Assert.Equal(2, Music.Search("quiet").Count);

                // The search page's download button.
                dtrack = new DownTrack(item);
                TestEnv.OnUI(() => DownloadHelper.AddToDownload(dtrack, true));

                // The file is named after the track name and takes the extension of the OGG format
                // set above.
                string file = Path.Combine(outDir, "Download", "Paper Kites.ogg");
                Track track = WaitFinished(page, file, 20000);
                Assert.Equal(enumDownloadState.Completed, dtrack.DownloadState);
                // A completed track no longer sits in the page's downloading list.
                Assert.False(TestEnv.OnUI(() => Field<TrackList>(page, "downloadingList").HasTrack(dtrack.ID)));
                double seconds;
                Assert.Equal("vorbis", Probe(file, out seconds));
                Assert.InRange(seconds, 7.5, 8.5);
                // The size listed equals the size on disk.
                Assert.Equal(new FileInfo(file).Length, track.Size);
                Assert.Equal("Paper Kites", Tag.GetTag(file, false).Title);
                Assert.Equal("The Quiet Hours", track.Artist);
                // No unfinished .part file is left next to the result.
                Assert.False(File.Exists(file + ".part"));
                // The page saved its finished list as the track moved.
                Assert.Contains(DownloadIO.LoadCompletedItems(), t => t.FullPath == file);
            }
            finally
            {
                // Runs even when an assertion failed, so no queued download outlives the test.
                DownloadHelper.RemoveFromDownload(dtrack, DownTrack.RemovingTpye.Manual);
                AppConfig.DownOutputFormat = format;
                Downloader.OutputFolder = folder;
            }
        }

        [Fact]
        public void AVideoLinkOfASupportedSiteLandsAsAudio()
        {
            var page = DownloadPage();
            string format = AppConfig.DownOutputFormat, folder = Downloader.OutputFolder;
            AppConfig.DownOutputFormat = "MP3";
            Downloader.OutputFolder = outDir;
            DownTrack dtrack = null;
            try
            {
                string link = "http://www.tube.example.org/v/rain-garden";
                // A link on a supported host maps to a site index of zero or more, and any other
                // host maps to -1.
                Assert.True(Downloader.GetSiteIndex(link) >= 0);
                Assert.Equal(-1, Downloader.GetSiteIndex("http://elsewhere.example.com/v/rain-garden"));

                // What VideoToMP3Form queues.
                dtrack = new DownTrack(link, Path.Combine(AppConfig.DownOutputDir, "20260101_000000.mp3"));
                TestEnv.OnUI(() => DownloadHelper.AddToDownload(dtrack, true));

                string file = Path.Combine(outDir, "Rain Garden.mp3");
                WaitFinished(page, file, 20000);
                double seconds;
                Assert.Equal("mp3", Probe(file, out seconds));
                Assert.InRange(seconds, 7.5, 8.5);
            }
            finally
            {
                DownloadHelper.RemoveFromDownload(dtrack, DownTrack.RemovingTpye.Manual);
                AppConfig.DownOutputFormat = format;
                Downloader.OutputFolder = folder;
            }
        }

        [Fact]
        public void ASongWithNoPlayableEntryLeavesTheQueue()
        {
            var page = DownloadPage();
            // A fresh random GUID matches nothing in the catalogue, so there is no playable entry
            // to find.
            var dtrack = new DownTrack(new TrackItem { GUID = Guid.NewGuid().ToString(), TrackName = "No Such Song", ArtistName = "Nobody", Duration = 5000 });
            var list = Field<TrackList>(page, "downloadingList");
            TestEnv.OnUI(() => DownloadHelper.AddToDownload(dtrack, true));
            // The track is in the queue right after the add, so its leaving within five seconds is
            // the queue dropping it.
            Assert.True(list.HasTrack(dtrack.ID));
            Assert.True(TestEnv.WaitFor(() => !list.HasTrack(dtrack.ID), 5000));
            // It is dropped without ever starting: the state stays Waitting and no url is set.
            Assert.Equal(enumDownloadState.Waitting, dtrack.DownloadState);
            Assert.True(string.IsNullOrEmpty(dtrack.Url));
        }

        /// <summary>
        /// Unregistered, one download runs at a time and a paused one still holds the place; a
        /// paused download goes on from the byte it reached (an http range request) and its file is
        /// whole.
        /// </summary>
        [Fact]
        public void OneDownloadAtATimeUnregisteredAndAPausedOneGoesOnWhereItStopped()
        {
            // The one-at-a-time limit only holds while unregistered.
            Assert.False(RegisterMgr.IsRegistered);
            var page = DownloadPage();
            string source = Path.Combine(outDir, "source.mp3");
            Run("ffmpeg", "-v error -y -f lavfi -i sine=frequency=440:duration=5 -b:a 128k \"" + source + "\"");
            byte[] data = File.ReadAllBytes(source);

            int port;
            // Listening on port 0 makes the system pick a free port, whose number is then reused
            // for the HTTP server.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new HttpListener();
            // HttpListener prefixes must end with a slash.
            server.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            server.Start();
            // firstSent marks that the first 16 KB went out; gate holds back the rest of that
            // first response.
            var firstSent = new ManualResetEvent(false);
            var gate = new ManualResetEvent(false);
            // Every request's Range header is recorded, an empty string when it has none, under a
            // lock since the server thread writes it while the test reads it.
            var ranges = new List<string>();
            new Thread(() =>
            {
                // The first request gets 16 KB, then the rest slowly once the gate opens; later
                // ones get what they ask for at once.
                while (server.IsListening)
                {
                    HttpListenerContext ctx;
                    try
                    {
                        ctx = server.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    try
                    {
                        string range = ctx.Request.Headers["Range"];
                        lock (ranges)
                        {
                            ranges.Add(range ?? "");
                        }
                        // Substring(6) skips "bytes=" and TrimEnd drops the closing dash, e.g.
                        // "bytes=16384-" gives 16384.
                        int from = range == null ? 0 : int.Parse(range.Substring(6).TrimEnd('-'));
                        if (from > 0)
                        {
                            // A resumed request gets 206 and a Content-Range header, e.g. "bytes
                            // 16384-79999/80000" for an 80000-byte file.
                            ctx.Response.StatusCode = 206;
                            ctx.Response.AddHeader("Content-Range", string.Format("bytes {0}-{1}/{2}", from, data.Length - 1, data.Length));
                        }
                        // The announced length is only what remains from the requested byte on.
                        ctx.Response.ContentLength64 = data.Length - from;
                        var output = ctx.Response.OutputStream;
                        if (from == 0)
                        {
                            output.Write(data, 0, 16384);
                            output.Flush();
                            firstSent.Set();
                            gate.WaitOne();
                            // The rest goes out in 4 KB pieces 20 ms apart, slow enough for the
                            // pause to land mid-transfer.
                            for (int i = 16384; i < data.Length; i += 4096)
                            {
                                output.Write(data, i, Math.Min(4096, data.Length - i));
                                output.Flush();
                                Thread.Sleep(20);
                            }
                        }
                        else
                        {
                            // A request that asks for a range gets all of its remainder at once.
                            output.Write(data, from, data.Length - from);
                        }
                        ctx.Response.Close();
                    }
                    catch (Exception)
                    {
                        // The client went away (paused).
                    }
                }
            }) { IsBackground = true }.Start();

            string format = AppConfig.DownOutputFormat, folder = Downloader.OutputFolder;
            AppConfig.DownOutputFormat = "MP3";
            Downloader.OutputFolder = outDir;
            DownTrack first = null, second = null;
            try
            {
                // A plain http link with an explicit target path, served by the listener above.
                first = new DownTrack(string.Format("http://127.0.0.1:{0}/tone.mp3", port), Path.Combine(outDir, "tone.mp3"));
                // The second download is a catalogue song, which gets its url through the queue.
                second = new DownTrack(Music.Search("night drive").Single());
                TestEnv.OnUI(() =>
                {
                    DownloadHelper.AddToDownload(first, true);
                    DownloadHelper.AddToDownload(second, true);
                });
                // Waiting for the first 16 KB guarantees the first download is running when the
                // second is queued behind it.
                Assert.True(firstSent.WaitOne(5000));
                Assert.Equal(enumDownloadState.Downloading, first.DownloadState);
                // The queue looks twice a second; the second has its url by now but must wait.
                Thread.Sleep(1200);
                // Having a url shows the queue looked at the second track, and Waitting shows it
                // was still not started.
                Assert.False(string.IsNullOrEmpty(second.Url));
                Assert.Equal(enumDownloadState.Waitting, second.DownloadState);

                // The page's pause button on a running row.
                first.StopDownload();
                // Opening the gate after the pause lets the blocked server thread write again; its
                // writes fail once the client is gone, which ends that request.
                gate.Set();
                Assert.True(TestEnv.WaitFor(() => first.DownloadState == enumDownloadState.Paused, 5000));
                // The .part file holds exactly the bytes received, at least the first 16 KB and
                // fewer than the whole file.
                long done = new FileInfo(first.FullPath + ".part").Length;
                Assert.InRange(done, 16384, data.Length - 1);
                Thread.Sleep(1200);
                // The paused first download still holds the only slot, so the second keeps
                // waiting.
                Assert.Equal(enumDownloadState.Waitting, second.DownloadState);

                // The page's start button on a paused row.
                first.StartDownload();
                string file = Path.Combine(outDir, "tone.mp3");
                WaitFinished(page, file, 20000);
                lock (ranges)
                {
                    // Exactly two requests arrived, the first with no Range and the resume asking
                    // from the byte reached, so nothing was fetched twice from the start.
                    Assert.Equal(new[] { "", "bytes=" + done + "-" }, ranges);
                }
                double seconds;
                Assert.Equal("mp3", Probe(file, out seconds));
                // The whole five-second tone arrived, so the resumed parts joined without a gap.
                Assert.InRange(seconds, 4.8, 5.2);
                // The second download only starts once the first is done.
                WaitFinished(page, Path.Combine(outDir, "Night Drive.mp3"), 20000);
            }
            finally
            {
                // The gate is opened here too, so the server thread is not left blocked when the
                // test failed earlier; stopping the server makes GetContext throw and the thread
                // return.
                gate.Set();
                DownloadHelper.RemoveFromDownload(first, DownTrack.RemovingTpye.Manual);
                DownloadHelper.RemoveFromDownload(second, DownTrack.RemovingTpye.Manual);
                server.Stop();
                AppConfig.DownOutputFormat = format;
                Downloader.OutputFolder = folder;
            }
        }

        /// <summary>
        /// A download paused while it converts shows on its row how far the conversion came, not
        /// the 100% of its finished transfer.
        /// </summary>
        [Fact]
        public void ADownloadPausedWhileConvertingShowsTheConversionProgress()
        {
            var page = DownloadPage();
            // Ten minutes of sound keep the converter busy for seconds: time to pause it midway.
            string source = Path.Combine(outDir, "long.flac");
            // A ten-minute mono FLAC source has to be converted to MP3, which takes long enough to
            // pause midway.
            Run("ffmpeg", "-v error -y -f lavfi -i sine=frequency=440:duration=600 -ac 1 \"" + source + "\"");
            string format = AppConfig.DownOutputFormat, folder = Downloader.OutputFolder;
            AppConfig.DownOutputFormat = "MP3";
            Downloader.OutputFolder = outDir;
            DownTrack dtrack = null;
            try
            {
                dtrack = new DownTrack(source, Path.Combine(outDir, "long.mp3"));
                TestEnv.OnUI(() => DownloadHelper.AddToDownload(dtrack, true));
                // The conversion has passed 1 percent, so a pause now lands between the ends.
                Assert.True(TestEnv.WaitFor(() => dtrack.DownloadState == enumDownloadState.Converting && dtrack.ConvertProcess >= 1, 10000));

                // The page's pause button on a running row.
                dtrack.StopDownload();
                Assert.True(TestEnv.WaitFor(() => dtrack.DownloadState == enumDownloadState.Paused, 5000));
                // The transfer itself has reached 100 percent, while the conversion stopped
                // somewhere between 1 and 99.
                Assert.Equal(100, dtrack.DownloadProcess);
                Assert.InRange(dtrack.ConvertProcess, 1, 99);
                Func<double> shown = () => TestEnv.OnUI(() =>
                {
                    // The row is found by its Tag holding this DownTrack, and the percent is read
                    // from its progress column cell.
                    var row = Field<DataGridViewWithCustomSelect>(page, "dgvDownloading").Rows.Cast<DataGridViewRow>().Single(r => r.Tag == dtrack);
                    return ((DataGridViewProcessCell)row.Cells[Field<DataGridViewColumn>(page, "colProgress").Index]).Percent;
                });
                // The rows are read twice a second.
                Assert.True(TestEnv.WaitFor(() => shown() == dtrack.ConvertProcess, 2000), "shown: " + shown());
            }
            finally
            {
                DownloadHelper.RemoveFromDownload(dtrack, DownTrack.RemovingTpye.Manual);
                AppConfig.DownOutputFormat = format;
                Downloader.OutputFolder = folder;
            }
        }

        [Fact]
        public void BothListsSurviveASaveAndLoad()
        {
            // The name holds an ampersand, quotes and angle brackets, all of which must be escaped
            // in the XML list files to survive.
            string file = Path.Combine(outDir, "Tom & \"Jerry\" <live>.mp3");
            // The quotes in the name are escaped with backslashes for ffmpeg's command line.
            Run("ffmpeg", "-v error -y -f lavfi -i sine=frequency=440:duration=2 \"" + file.Replace("\"", "\\\"") + "\"");
            string format = AppConfig.DownOutputFormat, quality = AppConfig.DownOutputQuality;
            AppConfig.DownOutputFormat = "FLAC";
            AppConfig.DownOutputQuality = "Low";
            try
            {
                // Both list files are kept and restored around the test, since the saves below
                // overwrite them.
                KeepingDataFile("list-downloaded.xml", () => KeepingDataFile("list-downloading.xml", () => TestEnv.OnUI(() =>
                {
                    var done = new Track(file) { Duration = 2000, Size = new FileInfo(file).Length, DateAdded = "2026-01-02" };
                    var completed = new TrackList();
                    completed.AddTrack(done);
                    DownloadIO.SaveCompletedItems(completed);
                    var back = DownloadIO.LoadCompletedItems().Single();
                    // Path, duration, size and date added come back unchanged from the completed
                    // list.
                    Assert.Equal(new object[] { file, 2000L, done.Size, "2026-01-02" }, new object[] { back.FullPath, back.Duration, back.Size, back.DateAdded });

                    var item = Music.Search("night drive").Single();
                    var waiting = new DownTrack(item);
                    waiting.SetUrl(Music.GetPlayableEntry(item, 10000).Url);
                    var downloading = new TrackList();
                    downloading.AddTrack(waiting);
                    DownloadIO.SaveDownloadingItems(downloading);
                    // A later start may have other settings; the task keeps its own.
                    AppConfig.DownOutputFormat = "MP3";
                    AppConfig.DownOutputQuality = "Standard";
                    // Format and quality come back as they were at save time, FLAC and Low,
                    // although the settings have changed in between.
                    var again = DownloadIO.LoadDwonloadingItems().Single();
                    Assert.Equal(
                        new object[] { waiting.Url, waiting.FullPath, "Night Drive", "Neon Avenue", "City Lines", item.ImageUrl, "FLAC", enumDownloadQuality.Low, waiting.Duration, enumDownloadState.Waitting, waiting.CreateTime },
                        new object[] { again.Url, again.FullPath, again.ID3Title, again.ID3Artist, again.ID3Album, again.ImageUrl, again.DownloadFormat, again.DownloadQuality, again.Duration, again.DownloadState, again.CreateTime });
                    // The duration was filled in from the catalogue item and survives the save, so
                    // it is not zero.
                    Assert.NotEqual(0L, again.Duration);
                })));
            }
            finally
            {
                AppConfig.DownOutputFormat = format;
                AppConfig.DownOutputQuality = quality;
            }
        }

        /// <summary>
        /// An untagged copy of a catalogue song is identified with the catalogue's tags, a file
        /// that matches nothing is not and uses no trial; unregistered, three songs may be
        /// identified over all starts (the count is kept).
        /// </summary>
        [Fact]
        public void AnUntaggedCopyIsIdentifiedUntilTheThreeTrialsAreUsedAndAnUnknownFileIsNot()
        {
            Assert.False(RegisterMgr.IsRegistered);
            string copy = Path.Combine(outDir, "take.mp3"), unknown = Path.Combine(outDir, "beep.mp3");
            // The copy drops all metadata and is re-encoded at 96 kbps, so a match must come from
            // the sound itself, not from tags or identical bytes.
            Run("ffmpeg", "-v error -y -i \"" + CatalogueFile("night-drive") + "\" -map 0:a -map_metadata -1 -b:a 96k \"" + copy + "\"");
            // An eight-second 523 Hz tone matches nothing in the catalogue.
            Run("ffmpeg", "-v error -y -f lavfi -i sine=frequency=523:duration=8 \"" + unknown + "\"");
            var own = Tag.GetTag(copy, false);
            Assert.True(own == null || string.IsNullOrEmpty(own.Title));
            KeepingDataFile("identified-count.txt", () =>
            {
                // Deleting the count file starts the test from the full three trials.
                File.Delete(Path.Combine(AppConfig.UserAppDataPath, "data", "identified-count.txt"));
                Assert.Equal(3, MusicIdentifyHelper.TrialLeftTimes);
                Assert.Null(MusicIdentifyHelper.IdentifyMusicFile(unknown));
                // A failed identification leaves the trial count untouched.
                Assert.Equal(3, MusicIdentifyHelper.TrialLeftTimes);

                // In the identifier window, a listed file that is gone is skipped and the buttons
                // come back.
                string gone = Path.Combine(outDir, "gone.mp3");
                File.Copy(unknown, gone);
                TestEnv.MainForm();
                using (new DialogAnswerer())
                {
                    var form = TestEnv.OnUI(() => new ID3IdentifierForm());
                    try
                    {
                        var identify = TestEnv.OnUI(() =>
                        {
                            form.Show();
                            // AddFile is private, so it is called through reflection; the row is
                            // selected so that Identify has a file to work on.
                            typeof(ID3IdentifierForm).GetMethod("AddFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new Track(gone) });
                            Field<DataGridView>(form, "dgvFiles").Rows[0].Selected = true;
                            return Field<RoundButton2>(form, "btnIdentify");
                        });
                        // The file goes away after it was listed and before the click, so Identify
                        // meets a missing file.
                        File.Delete(gone);
                        TestEnv.OnUI(() => identify.PerformClick());
                        // The Identify button is enabled again after the missing file is skipped.
                        Assert.True(TestEnv.OnUI(() => identify.Enabled));
                    }
                    finally
                    {
                        TestEnv.OnUI(() => form.Close());
                    }
                }
                // Skipping the missing file used no trial.
                Assert.Equal(3, MusicIdentifyHelper.TrialLeftTimes);
                // Each successful identification uses one trial, so the count left runs 2, 1, 0.
                for (int left = 2; left >= 0; left--)
                {
                    Assert.True(MusicIdentifyHelper.CanIdentify);
                    var tag = MusicIdentifyHelper.IdentifyMusicFile(copy);
                    Assert.Equal(new[] { "Night Drive", "Neon Avenue", "City Lines" }, new[] { tag.Title, tag.Performer, tag.Album });
                    Assert.Equal(left, MusicIdentifyHelper.TrialLeftTimes);
                }
                // With no trials left, identification is refused, and it returns null even for the
                // song it matched before.
                Assert.False(MusicIdentifyHelper.CanIdentify);
                Assert.Null(MusicIdentifyHelper.IdentifyMusicFile(copy));
            });
        }
    }
}
