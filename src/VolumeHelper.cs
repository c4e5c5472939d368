/*
 * Reads and sets playback volume on the configured system sound device and recording volume on the
 * configured microphone device through RecAudio. Any exception is logged instead of thrown.
 */
using Zenvitor.RecordAudio;
using log4net;
using System;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// 音量方法
    /// </summary>
    public static class VolumeHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(VolumeHelper));

        /// <summary>
        /// 获取播放音量
        /// </summary>
        /// <returns></returns>
        public static int GetPlaybackVolume()
        {
            try
            {
                // Uses RecordEnv.UsingSystemSoundDevice, the same device that SetRecOptions passes
                // to the engine as AudioSystemDevice.
                return RecAudio.VolumeGet(enumAudioDeviceType.Playback, RecordEnv.UsingSystemSoundDevice);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in getting volume, {0}.", ex.Message);
            }

            // A failed read returns 0, which callers cannot tell apart from a real zero volume.
            return 0;
        }
 
        /// <summary>
        /// 获取录音音量
        /// </summary>
        /// <returns></returns>
        public static int GetRecordingVolume()
        {
            try
            {
                return RecAudio.VolumeGet(enumAudioDeviceType.Recording, RecordEnv.UsingMicrophoneDevice);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in getting volume, {0}.", ex.Message);
            }

            return 0;
        }

        /// <summary>
        /// 设置播放音量
        /// </summary>
        /// <param name="volume"></param>
        public static void SetPlaybackVolume(int volume)
        {
            // A value outside 0 to 100 is ignored silently, without calling RecAudio or logging.
            if (volume < 0 || volume > 100)
                return;

            try
            {
                RecAudio.VolumeSet(enumAudioDeviceType.Playback, volume, RecordEnv.UsingSystemSoundDevice);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in setting volume, {0}.", ex.Message);
            }
        }

        /// <summary>
        /// 设置录音音量
        /// </summary>
        /// <param name="volume"></param>
        public static void SetRecordingVolume(int volume)
        {
            // Uses the same inclusive 0 to 100 range as the playback setter; a write failure is
            // only logged.
            if (volume < 0 || volume > 100)
                return;

            try
            {
                RecAudio.VolumeSet(enumAudioDeviceType.Recording, volume, RecordEnv.UsingMicrophoneDevice);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in setting volume, {0}.", ex.Message);
            }
        }
    }
}
