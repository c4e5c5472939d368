/*
 * Turns text into a wav file with the local speech synthesizer, using the same hash-keyed cache
 * pattern as the cloud converter. One static SpeechSynthesizer is shared by all instances and by
 * TryListen. The static constructor picks its voice once, preferring an enabled voice whose
 * culture matches the application language. StartConvert points the synthesizer at
 * OutputDir/OutputFileName.wav and speaks synchronously, then switches it back to the default
 * audio device so TryListen plays aloud again.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Speech.Synthesis;

namespace Zenvitor.AudioRecorder.AudioText
{
    class TextToAudioLocalConverter : ITextToAudioConverter
    {
        public bool Canceled { get; private set; }
        public int Id { get; private set; }

        public string SourceText { get; private set; }
        public string OutputDir { get; set; }
        public string OutputFileName { get; set; }
        /// <summary>
        /// True only when an enabled voice matching the preferred culture was found; falling back
        /// to the first installed voice leaves it false.
        /// </summary>
        public static bool HasValidVoice { get; private set; }

        static int idNumber = 0;
        static ConcurrentDictionary<string, string> results = new ConcurrentDictionary<string, string>();
        static SpeechSynthesizer syner = new SpeechSynthesizer();
        static log4net.ILog log = log4net.LogManager.GetLogger(typeof(AudioToTextCloudConverter));

        static TextToAudioLocalConverter()
        {
            SelectDefaultVoice();
        }

        /// <summary>
        /// Non-empty text is queued for playback on the default device without blocking; null or
        /// empty text cancels everything queued.
        /// </summary>
        public static void TryListen(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                syner.SpeakAsync(text);
            }
            else
            {
                syner.SpeakAsyncCancelAll();
            }
        }

        public TextToAudioLocalConverter(string sourceText)
        {
            this.SourceText = sourceText;

            Id = System.Threading.Interlocked.Add(ref idNumber, 1);
        }

        public string StartConvert(out bool usingCache)
        {
            usingCache = false;
            if (string.IsNullOrEmpty(SourceText))
            {
                return null;
            }

            string textCode = WebServer.ComputeStringMD5(SourceText);
            if (!string.IsNullOrEmpty(textCode) && results.ContainsKey(textCode))
            {
                usingCache = true;
                return results[textCode];
            }

            if (!Directory.Exists(OutputDir))
            {
                Zenvitor.CommUtilities.Utils.CreateDirectory(OutputDir);
            }

            if (!Directory.Exists(OutputDir))
            {
                log.ErrorFormat("Output dir not exist: {0}.", OutputDir ?? "null");
                return null;
            }

            if (string.IsNullOrEmpty(OutputFileName))
            {
                log.Error("Output file name should not be empty.");
                return null;
            }

            BehaviorData.AddCount("text_to_audio_used");

            // This path is returned even when synthesis did not produce the file; only the usage
            // count and the cache entry depend on the file existing.
            string pathWav = Path.Combine(OutputDir, OutputFileName + ".wav");

            // GetAudioFromText returns true even after an exception, so File.Exists decides
            // success here.
            if (GetAudioFromText(SourceText, pathWav) && File.Exists(pathWav))
            {
                BehaviorData.AddCount("text_to_audio_done");
                if (!string.IsNullOrEmpty(textCode))
                {
                    results[textCode] = pathWav;
                }
            }

            return pathWav;
        }

        public void StopConvert()
        {
            this.Canceled = true;
        }

        private bool GetAudioFromText(string text, string audioPath)
        {
            try
            {
                // Stops pending asynchronous playback from TryListen before output switches to the
                // file.
                if (syner.State != SynthesizerState.Ready)
                {
                    syner.SpeakAsyncCancelAll();
                }

                syner.SetOutputToWaveFile(audioPath);
                syner.Speak(text);
                // Restores speaker output for TryListen once the file has been written.
                syner.SetOutputToDefaultAudioDevice();
            }
            catch (Exception e)
            {
                log.Error(string.Format("Error in speak: {0}", e.Message));
            }
            
            return true;
        }


        private static void SelectDefaultVoice()
        {
            try
            {
                // If SelectVoice rejects the name, including the empty fallback, the error is only
                // logged and the synthesizer keeps its current voice.
                syner.SelectVoice(GetPreferedVoice());
            }
            catch (Exception e)
            {
                log.Error(string.Format("Error in selecting voice: {0}", e.Message));
            }
        }

        private static string GetPreferedVoice()
        {
            // "ChineseSimplified" maps to zh-cn and anything else to en-us; culture names are
            // lower-cased before comparing, so "zh-CN" matches.
            string prefer = AppConfig.AppLanguage == "ChineseSimplified" ? "zh-cn" : "en-us";
            var voices = syner.GetInstalledVoices();

            foreach (var voice in voices)
            {
                if (voice.Enabled && voice.VoiceInfo.Culture.Name.ToLower() == prefer)
                {
                    log.InfoFormat("Using voice: " + voice.VoiceInfo.Name);
                    HasValidVoice = true;
                    return voice.VoiceInfo.Name;
                }
            }
            
            log.Warn("No voice info found");

            // The fallback takes the first installed voice without checking Enabled; with no
            // voices at all an empty name is returned.
            if (voices.Count > 0)
            {
                string defaultVoice = voices[0].VoiceInfo.Name;
                log.InfoFormat("Using default voice: " + defaultVoice);
                return defaultVoice;
            }

            return "";
        }
    }
}
