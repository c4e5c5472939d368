/*
 * Turns text into an audio file by sending it to a remote service, with a process-wide cache keyed
 * by the hash of the text. The constructor caps the text at 7000 UTF-8 bytes. StartConvert then
 * checks the cache, makes sure the output folder and file name are set, and calls
 * WebServer.GetAudioFromText, caching any non-empty path it returns. It returns null for empty
 * text or missing output settings.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Speech.Synthesis;
using System.Text;
using Zenvitor.CommUtilities;

namespace Zenvitor.AudioRecorder.AudioText
{
    class TextToAudioCloudConverter : ITextToAudioConverter
    {
        public bool Canceled { get; private set; }

        public int Id { get; private set; }

        public string SourceText { get; private set; }

        public string OutputDir { get; set; }

        public string OutputFileName { get; set; }

        static int idNumber = 0;
        /// <summary>
        /// Shared by all instances; the key is the text alone, so a later request for the same text
        /// returns the earlier path even if OutputDir or OutputFileName differ.
        /// </summary>
        static ConcurrentDictionary<string, string> results = new ConcurrentDictionary<string, string>();
        log4net.ILog log = log4net.LogManager.GetLogger(typeof(AudioToTextCloudConverter));

        public static void TryListen()
        {
        }

        public TextToAudioCloudConverter(string sourceText)
        {
            // Text over 7000 UTF-8 bytes is cut at byte 7000, and the zero byte placed at index
            // 7000 decodes as a trailing '\0' character. A cut inside a multi-byte character
            // decodes that partial character as a replacement character.
            byte[] textBytes = Encoding.UTF8.GetBytes(sourceText);
            if (textBytes.Length > 7000)
            {
                byte[] bytes = new byte[7001];
                Array.Copy(textBytes, bytes, 7000);
                bytes[7000] = 0;
                this.SourceText = Encoding.UTF8.GetString(bytes);
            }
            else
            {
                this.SourceText = sourceText;
            }

            Id = System.Threading.Interlocked.Add(ref idNumber, 1);
        }

        public string StartConvert(out bool usingCache)
        {
            usingCache = false;
            if (string.IsNullOrEmpty(SourceText))
            {
                return null;
            }

            // Hashing the truncated text means two long texts that share their first 7000 bytes
            // map to the same cache entry.
            string textCode = WebServer.ComputeStringMD5(SourceText);
            if (!string.IsNullOrEmpty(textCode) && results.ContainsKey(textCode))
            {
                usingCache = true;
                return results[textCode];
            }

            if (!Directory.Exists(OutputDir))
            {
                Utils.CreateDirectory(OutputDir);
            }

            // Checked again after the create attempt; if the folder still does not exist, the
            // conversion stops with null.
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

            // The service call gets the output folder and base name and returns the full path of
            // the file it wrote, or empty on failure.
            string pathWav = WebServer.GetAudioFromText(SourceText, OutputDir, OutputFileName);
            if (!string.IsNullOrEmpty(pathWav))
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
    }
}
