// Replaces the maker's recording library (Zenvitor.RecordAudio): the device, input, quality and
// volume side. Plain stand-in for the sound card: one default playback and one default recording
// device, volumes only kept in memory per device.
using System;
using System.Collections.Generic;

namespace Zenvitor.RecordAudio
{
    public enum enumAudioDeviceType
    {
        Playback,
        Recording
    }

    /// <summary>
    /// The names are what the settings store (RecordEnv.UsingAudioInput matches them by name).
    /// </summary>
    public enum enumAudioInput
    {
        System,
        Microphone,
        Mix
    }

    /// <summary>
    /// In the order RecAudio.AudioQualitys lists them (OptionsForm: high, standard, low, custom).
    /// </summary>
    public enum enumAudioQuality
    {
        BitrateHigh,
        BitrateNormal,
        BitrateLow,
        BitrateCustom
    }

    public enum enumErrorCode
    {
        SUCCESS,
        IOException,
        Failed
    }

    public enum enumRecState
    {
        Ready,
        Recording,
        Paused,
        Stopped
    }

    /// <summary>
    /// As an option: None records until stopped, Duration stops after StopForDuration ms. As the
    /// reason given by onStopped: None for a stop by hand, Duration for a stop (or a split) by time.
    /// </summary>
    public enum enumRecStopType
    {
        None,
        Duration
    }

    public enum enumVisualFeedback
    {
        None,
        Bands
    }

    public static class Config
    {
        public static string LogFile
        {
            get { return Zenvitor.AudioLibrary.Config.LogFile; }
        }
    }

    public class RecAudio
    {
        public class AudioDevice
        {
            public string Name { get; set; }
            public enumAudioDeviceType Type { get; set; }
            public bool IsDefault { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }

        public class RecDefaults
        {
            public enumAudioInput Input { get; set; }
            public enumAudioQuality Quality { get; set; }
        }

        static readonly AudioDevice[] devices = new AudioDevice[]
        {
            new AudioDevice { Name = "Default playback device", Type = enumAudioDeviceType.Playback, IsDefault = true },
            new AudioDevice { Name = "Default recording device", Type = enumAudioDeviceType.Recording, IsDefault = true }
        };
        static readonly Dictionary<string, int> volumes = new Dictionary<string, int>();

        public static RecDefaults DefaultOptions { get; } = new RecDefaults { Input = enumAudioInput.System, Quality = enumAudioQuality.BitrateNormal };

        public static AudioDevice[] AudioDevices
        {
            get { return devices; }
        }

        public static string[] AudioInputs
        {
            get { return Enum.GetNames(typeof(enumAudioInput)); }
        }

        public static string[] AudioQualitys
        {
            get { return Enum.GetNames(typeof(enumAudioQuality)); }
        }

        public static int[] AudioBitrates { get; } = new int[] { 32, 48, 64, 96, 128, 160, 192, 256, 320 };

        /// <summary>
        /// Lower-case formats whose bitrate can be chosen; WAV and FLAC are lossless.
        /// </summary>
        public static List<string> AudioCustomQualityFormats { get; } = new List<string> { "mp3", "ogg", "wma" };

        public static int VolumeGet(enumAudioDeviceType type, AudioDevice device)
        {
            lock (volumes)
            {
                int v;
                return volumes.TryGetValue(VolumeKey(type, device), out v) ? v : 80;
            }
        }

        public static void VolumeSet(enumAudioDeviceType type, int volume, AudioDevice device)
        {
            lock (volumes)
            {
                volumes[VolumeKey(type, device)] = Math.Max(0, Math.Min(100, volume));
            }
        }

        static string VolumeKey(enumAudioDeviceType type, AudioDevice device)
        {
            return type + "|" + (device != null ? device.Name : "");
        }
    }
}
