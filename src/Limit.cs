/*
 * Caps trial audio-to-text conversions at five for unregistered copies. It counts finished
 * conversions in an encrypted value kept in both the AppConfig INI and the registry. The count is
 * loaded lazily on first read, taking the larger of the two stored values, and cached in a static
 * field. IncreaseFinishCount adds one and writes the new value to both stores. Every read and
 * write of the cache goes through one lock object.
 */
using System;
using Vdisk.ProductUpdateClient;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// 限制Pro功能
    /// </summary>
    public static class Limit
    {
        /// <summary>
        /// For example, with 3 finished conversions, LeftCountAudioToTextTrial is 2 and
        /// CanAudioToTextMore is true. At 5, CanAudioToTextMore becomes false unless the copy is
        /// registered.
        /// </summary>
        public static int MaxCountAudioToTextTrial { get; } = 5;

        public enum LimitType
        {
            AudioToText
        }

        #region private var

        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(Limit));

        #endregion

        #region AudioToText

        private static object finishedCountAudioToTextMutex = new object();
        /// <summary>
        /// -1 means "not loaded yet". The first read through FinishedCountAudioToText replaces it
        /// with the stored count.
        /// </summary>
        private static int finishedCountAudioToText = -1;
        private static int FinishedCountAudioToText
        {
            get
            {
                // IncreaseFinishCount reads this property while it already holds the same lock. C#
                // locks are re-entrant, so the nested lock does not deadlock.
                lock (finishedCountAudioToTextMutex)
                {
                    if (finishedCountAudioToText < 0)
                        finishedCountAudioToText = LoadFinishedCount(LimitType.AudioToText);
                    return finishedCountAudioToText;
                }
            }
        }
        /// <summary>
        /// 是否可继续转换
        /// </summary>
        public static bool CanAudioToTextMore
        {
            get
            {
                return (RegisterMgr.IsRegistered || FinishedCountAudioToText < MaxCountAudioToTextTrial);
            }

        }
        /// <summary>
        /// 试用剩余转换次数
        /// </summary>
        public static int LeftCountAudioToTextTrial
        {
            get
            {
                // The result is clamped at zero, so a stored count of 7 gives 0, not -2.
                return Math.Max(0, MaxCountAudioToTextTrial - FinishedCountAudioToText);
            }
        }
        #endregion

        /// <summary>
        /// 增加已转换计数并保存
        /// </summary>
        /// <param name="dtype">要增加的类型</param>
        /// <returns>新计数</returns>
        public static int IncreaseFinishCount(LimitType dtype)
        {
            lock (finishedCountAudioToTextMutex)
            {
                // Reading through the property loads the stored count first. Adding to the raw -1
                // sentinel would save 0 and wipe out the real count.
                finishedCountAudioToText = FinishedCountAudioToText + 1;
                // The value is saved under the AudioToText keys whatever dtype is passed in.
                SaveFinishedCount(LimitType.AudioToText, finishedCountAudioToText);
                return finishedCountAudioToText;
            }
        }

        /// <summary>
        /// 取已下载计数，取配置文件与注册表中记录的最大值
        /// </summary>
        /// <param name="dtype">要取的类型</param>
        /// <returns>已下载数</returns>
        private static int LoadFinishedCount(LimitType dtype)
        {
            int countIni = 0;
            int countReg = 0;
            try
            {
                // handle ini
                string fromIni = AppConfig.ReadIniStrValue("AudioToText", GetIniKey(dtype));
                if (!string.IsNullOrEmpty(fromIni))
                {
                    int c = 0;
                    // If decryption gives nothing or non-numeric text, this source counts as 0.
                    string decrypted = Zenvitor.CommUtilities.Utils.DecryptString(fromIni, "");
                    if (!string.IsNullOrEmpty(decrypted) && int.TryParse(decrypted, out c))
                    {
                        log.InfoFormat("Load downloaded count from ini: {0}, type: {1}.", c, dtype.ToString());
                        countIni = c;
                    }
                }

                // handle registry
                fromIni = Zenvitor.CommUtilities.Utils.GetRegistry(App.CommonName, GetRegKey(dtype), "");
                if (!string.IsNullOrEmpty(fromIni))
                {
                    int c = 0;
                    string decrypted = Zenvitor.CommUtilities.Utils.DecryptString(fromIni, "");
                    if (!string.IsNullOrEmpty(decrypted) && int.TryParse(decrypted, out c))
                    {
                        log.InfoFormat("Load downloaded count from reg: {0}, type: {1}.", c, dtype.ToString());
                        countReg = c;
                    }
                }
            }
            catch (Exception e)
            {
                log.ErrorFormat("Error while loading download finished count: {0}, active: {1}.", e.Message, dtype.ToString());
            }
            // Taking the larger value means clearing only one store does not reset the count. For
            // example, INI 2 and registry 4 give 4. If an exception occurs, any value already read
            // is still used.
            return Math.Max(countIni, countReg);
        }
        /// <summary>
        /// 同时保存到配置文件于注册表
        /// </summary>
        /// <param name="dtype">下载方式类型</param>
        /// <param name="count">计数</param>
        private static void SaveFinishedCount(LimitType dtype, int count)
        {
            try
            {
                // The same encrypted text is written to both stores, so either one alone can
                // restore the count.
                string toSave = Zenvitor.CommUtilities.Utils.EncryptString(count.ToString(), "");
                AppConfig.WriteIniStrValue("AudioToText", GetIniKey(dtype), toSave);
                Zenvitor.CommUtilities.Utils.WriteRegistry(App.CommonName, GetRegKey(dtype), toSave);
            }
            catch (Exception e)
            {
                log.ErrorFormat("Error while saving download finished count: {0}, active: {1}.", e.Message, dtype.ToString());
            }
        }

        /// <summary>
        /// This returns the same key for every dtype, as does GetIniKey below.
        /// </summary>
        private static string GetRegKey(LimitType dtype)
        {
            return "AudioToText.Finished";
        }
        private static string GetIniKey(LimitType dtype)
        {
            return "Finished";
        }

    }
}
