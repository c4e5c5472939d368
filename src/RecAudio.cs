/*
 * Exposes the recording environment as static state. The device, input, quality and bitrate lists
 * come from RecAudio, with empty arrays given in place of null. The chosen playback and recording
 * devices come from a custom override, or else from the first default device of that type. The
 * configured input, quality and format are stored as strings in AppConfig, and each Using getter
 * matches the stored string against its known values, writing a default back when nothing matches.
 * InitRecorder starts Rec, fills empty config entries and records which device types exist,
 * setting the initialized flag only if all three steps succeed.
 */
using Zenvitor.RecordAudio;
using log4net;
using System;
using System.Linq;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Settings for one recording. By default it stops on duration with StopDuration at
    /// long.MaxValue and writes MP3.
    /// </summary>
    public class Record
    {
        public enumRecStopType StopType { get; set; }
        public string OutputFile { get; set; }
        public long StopDuration { get; set; }
        public string FileFormat { get; set; }

        public Record()
        {
            StopType = enumRecStopType.Duration;
            StopDuration = long.MaxValue;
            FileFormat = "MP3";
        }
    }

    public static class RecordEnv
    {
        /// <summary>
        /// Never returns null, so callers can enumerate it directly; the null case yields a new
        /// empty array.
        /// </summary>
        public static RecAudio.AudioDevice[] AudioDevices
        {
            get
            {
                if (RecAudio.AudioDevices == null)
                {
                    return new RecAudio.AudioDevice[0];
                }

                return RecAudio.AudioDevices;
            }
        }

        /// <summary>
        /// 是否有扬声器设备
        /// </summary>
        public static bool HasPlaybackDevice
        {
            get;
            private set;
        }

        /// <summary>
        /// 是否有麦克风设备
        /// </summary>
        public static bool HasRecordingDevice
        {
            get;
            private set;
        }

        /// <summary>
        /// A device set through the setter takes precedence. Otherwise the first non-null playback
        /// device flagged IsDefault is returned, or null when there is none. Assigning null clears
        /// the override and brings back the default lookup.
        /// </summary>
        public static RecAudio.AudioDevice UsingSystemSoundDevice
        {
            get
            {
                if (customUsingSystemSoundDevice != null)
                {
                    return customUsingSystemSoundDevice;
                }

                foreach (var device in AudioDevices)
                {
                    if (device != null && device.Type == enumAudioDeviceType.Playback && device.IsDefault)
                    {
                        return device;
                    }
                }

                return null;
            }
            set
            {
                customUsingSystemSoundDevice = value;
                log.InfoFormat("Custom set system sound device to {0}.", value != null ? value.ToString() : "null");
            }
        }

        public static bool IsUsingCustomSystemSoundDevice
        {
            get { return customUsingSystemSoundDevice != null; }
        }

        /// <summary>
        /// Same precedence as UsingSystemSoundDevice, but the default lookup searches recording
        /// devices.
        /// </summary>
        public static RecAudio.AudioDevice UsingMicrophoneDevice
        {
            get
            {
                if (customUsingMicrophoneDevice != null)
                {
                    return customUsingMicrophoneDevice;
                }

                foreach (var device in AudioDevices)
                {
                    if (device != null && device.Type == enumAudioDeviceType.Recording && device.IsDefault)
                    {
                        return device;
                    }
                }

                return null;
            }
            set
            {
                customUsingMicrophoneDevice = value;
                log.InfoFormat("Custom set microphone device to {0}.", value != null ? value.ToString() : "null");
            }
        }

        public static bool IsUsingCustomMicrophoneDevice
        {
            get { return customUsingMicrophoneDevice != null; }
        }

        /// <summary>
        /// Matches enum names exactly against AppConfig.RecAudioInput. When nothing matches,
        /// including an empty string, the stored setting is overwritten with RecAudio's default
        /// input, so later reads match directly.
        /// </summary>
        public static enumAudioInput UsingAudioInput
        {
            get
            {
                var all = Enum.GetValues(typeof(enumAudioInput)) as enumAudioInput[];
                foreach (var input in all)
                {
                    if (input.ToString() == AppConfig.RecAudioInput)
                    {
                        return input;
                    }
                }

                AppConfig.RecAudioInput = RecAudio.DefaultOptions.Input.ToString();
                return RecAudio.DefaultOptions.Input;
            }
        }

        /// <summary>
        /// Same lookup as UsingAudioInput, using the quality setting and RecAudio's default
        /// quality.
        /// </summary>
        public static enumAudioQuality UsingAudioQuality
        {
            get
            {
                var all = Enum.GetValues(typeof(enumAudioQuality)) as enumAudioQuality[];
                foreach (var quality in all)
                {
                    if (quality.ToString() == AppConfig.RecAudioQuality)
                    {
                        return quality;
                    }
                }

                AppConfig.RecAudioQuality = RecAudio.DefaultOptions.Quality.ToString();
                return RecAudio.DefaultOptions.Quality;
            }
        }

        /// <summary>
        /// Compares the stored string with each format in upper case. With no match the setting is
        /// reset to MP3; for example, a stored "mp3" differs from "MP3" and is rewritten as "MP3".
        /// </summary>
        public static string UsingAudioFormat
        {
            get
            {
                foreach (var format in AudioFormats)
                {
                    if (format.ToUpper() == AppConfig.RecAudioFormat)
                    {
                        return format;
                    }
                }

                AppConfig.RecAudioFormat = "MP3";
                return AppConfig.RecAudioFormat;
            }
        }

        public static string[] AudioInputs
        {
            get
            {
                if (RecAudio.AudioInputs == null)
                {
                    return new string[] { };
                }

                return RecAudio.AudioInputs;
            }
        }

        public static string[] AudioQualities
        {
            get
            {
                if (RecAudio.AudioQualitys == null)
                {
                    return new string[] { };
                }

                return RecAudio.AudioQualitys;
            }
        }

        /// <summary>
        /// A fixed list, unlike the other lists, which come from RecAudio. The getter returns this
        /// same array instance on every call.
        /// </summary>
        private static readonly string[] audioFormats = new string[] { "MP3", "OGG", "WMA", "WAV", "FLAC" };

        public static string[] AudioFormats
        {
            get
            {
                return audioFormats;
            }
        }

        public static int[] AudioBitrates
        {
            get
            {
                if (RecAudio.AudioBitrates == null)
                {
                    return new int[] { };
                }

                return RecAudio.AudioBitrates;
            }
        }

        public static int SilenceThresholdMin
        {
            get
            {
                return 1;
            }
        }

        public static int SilenceThresholdMax
        {
            get
            {
                return 32767;
            }
        }

        /// <summary>
        /// Returns false for a null or empty format, or when RecAudio lists no such formats.
        /// Otherwise the format is lower-cased before the lookup, so "MP3" is found only if the
        /// list holds "mp3".
        /// </summary>
        public static bool FormatSupportCustomQuality(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return false;
            }

            if (RecAudio.AudioCustomQualityFormats == null || RecAudio.AudioCustomQualityFormats.Count == 0)
            {
                return false;
            }

            return RecAudio.AudioCustomQualityFormats.Contains(format.ToLower());
        }

        public static void InitRecorder()
        {
            // Repeated calls return here. After a failure the flag stays false, so the next call
            // starts again from Rec.Init.
            if (initialized)
            {
                return;
            }

            try
            {
                Rec.Init();
                InitRecConfig();
                InitAudioDeviceStatus();
                initialized = true;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to init Rec, {0}.", e.Message);
            }
        }

        public static void Uninitialize()
        {
            try
            {
                // The flag is cleared only if Release doesn't throw. If it throws, InitRecorder
                // keeps treating the recorder as started.
                Rec.Release();
                initialized = false;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to release Rec, {0}.", e.Message);
            }
        }

        /// <summary>
        /// Empty config strings get MP3 and RecAudio's default quality and input. Non-empty values
        /// are left for the Using getters to check.
        /// </summary>
        static void InitRecConfig()
        {
            if (AppConfig.RecAudioFormat == "")
            {
                AppConfig.RecAudioFormat = "MP3";
            }

            if (AppConfig.RecAudioQuality == "")
            {
                AppConfig.RecAudioQuality = RecAudio.DefaultOptions.Quality.ToString();
            }

            if (AppConfig.RecAudioInput == "")
            {
                AppConfig.RecAudioInput = RecAudio.DefaultOptions.Input.ToString();
            }
        }

        /// <summary>
        /// Resets both flags, then scans the device list. Playback and recording types set their
        /// flags, while null entries and other types are ignored. The scan stops once both flags
        /// are set.
        /// </summary>
        static void InitAudioDeviceStatus()
        {
            HasRecordingDevice = HasPlaybackDevice = false;
            foreach (var device in AudioDevices)
            {
                if (device != null)
                {
                    if (device.Type == enumAudioDeviceType.Playback)
                    {
                        HasPlaybackDevice = true;
                    }
                    else if (device.Type == enumAudioDeviceType.Recording)
                    {
                        HasRecordingDevice = true;
                    }
                }

                if (HasPlaybackDevice && HasRecordingDevice)
                {
                    break;
                }
            }
        }

        static ILog log = LogManager.GetLogger(typeof(RecordEnv));
        static bool initialized = false;
        static RecAudio.AudioDevice customUsingSystemSoundDevice = null;
        static RecAudio.AudioDevice customUsingMicrophoneDevice = null;
    }
}
