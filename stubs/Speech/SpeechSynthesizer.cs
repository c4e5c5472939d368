// Replaces System.Speech.Synthesis, which Mono lacks. Real work: the voices are espeak-ng's
// (en-us, and cmn for zh-cn); speech goes to a WAV file or to the sound device through espeak-ng.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace System.Speech.Synthesis
{
    /// <summary>
    /// Imitates System.Speech.Synthesis with espeak-ng: each Speak or SpeakAsync call starts an
    /// espeak-ng process and passes it the text on standard input. The voices offered are the
    /// entries of knownVoices that espeak-ng's voice list shows.
    /// </summary>
    public enum SynthesizerState
    {
        Ready, Speaking, Paused
    }

    public class VoiceInfo
    {
        public string Name { get; internal set; }
        public CultureInfo Culture { get; internal set; }
        internal string EspeakVoice { get; set; }
    }

    public class InstalledVoice
    {
        public bool Enabled { get; internal set; }
        public VoiceInfo VoiceInfo { get; internal set; }
    }

    public class SpeechSynthesizer : IDisposable
    {
        private static readonly string[][] knownVoices = { new[] { "en-us", "en-US" }, new[] { "cmn", "zh-CN" } };
        private VoiceInfo voice;
        private string waveFile;
        private readonly List<Process> speaking = new List<Process>();

        public SpeechSynthesizer()
        {
            var voices = GetInstalledVoices();
            voice = voices.Count > 0 ? voices[0].VoiceInfo : null;
        }

        public SynthesizerState State
        {
            // Never gives Paused, unlike System.Speech, which has Pause.
            get
            {
                lock (speaking)
                {
                    speaking.RemoveAll(p => p.HasExited);
                    return speaking.Count > 0 ? SynthesizerState.Speaking : SynthesizerState.Ready;
                }
            }
        }

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            var list = new List<InstalledVoice>();
            string all = Run("--voices", null, true);
            foreach (var v in knownVoices)
            {
                if (all != null && all.Contains(" " + v[0] + " "))
                {
                    list.Add(new InstalledVoice { Enabled = true, VoiceInfo = new VoiceInfo { Name = "espeak-ng " + v[0], Culture = new CultureInfo(v[1]), EspeakVoice = v[0] } });
                }
            }
            return list.AsReadOnly();
        }

        public void SelectVoice(string name)
        {
            foreach (var v in GetInstalledVoices())
            {
                if (v.VoiceInfo.Name == name)
                {
                    voice = v.VoiceInfo;
                    return;
                }
            }
            throw new ArgumentException("No voice named " + name);
        }

        public void SetOutputToWaveFile(string path)
        {
            waveFile = Zenvitor.AudioConverter.FFmpeg.LocalPath(path);
        }

        public void SetOutputToDefaultAudioDevice()
        {
            waveFile = null;
        }

        public void Speak(string text)
        {
            Run(Arguments(), text, true);
        }

        /// <summary>
        /// Each call starts its own process at once, so calls that overlap speak at the same time,
        /// unlike System.Speech, which queues asynchronous prompts.
        /// </summary>
        public void SpeakAsync(string text)
        {
            Run(Arguments(), text, false);
        }

        public void SpeakAsyncCancelAll()
        {
            lock (speaking)
            {
                foreach (var p in speaking)
                {
                    try { if (!p.HasExited) p.Kill(); } catch (InvalidOperationException) { }
                }
                speaking.Clear();
            }
        }

        public void Dispose()
        {
            SpeakAsyncCancelAll();
        }

        private string Arguments()
        {
            string args = "--stdin -v " + (voice != null ? voice.EspeakVoice : "en-us");
            return waveFile == null ? args : args + " -w \"" + waveFile + "\"";
        }

        // Runs espeak-ng; with wait it returns the output, else it keeps the process as speaking.
        private string Run(string args, string input, bool wait)
        {
            try
            {
                var p = Process.Start(new ProcessStartInfo("espeak-ng", args)
                {
                    UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, CreateNoWindow = true
                });
                if (input != null)
                {
                    p.StandardInput.Write(input);
                }
                p.StandardInput.Close();
                if (!wait)
                {
                    lock (speaking) speaking.Add(p);
                    return null;
                }
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return null;
            }
        }
    }
}
