/*
 * Reads and writes typed settings in one INI file through the Windows private-profile API. The
 * static IniFilePath must be set before any call, and every call reads or writes that file. Each
 * Get overload reads the raw text through InnerIni.GetINI and falls back to its default if the
 * file is missing, the text is blank or it does not parse. Each Write overload turns its value
 * into text and ignores the API's result.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Color = System.Drawing.Color;

namespace Zenvitor.AudioRecorder {
    class Ini {
        public static string IniFilePath { get; set; }

        #region Public

        /// <summary>
        /// The default is passed to the API as well, so a missing key returns it. A value made only
        /// of whitespace trims to empty and also falls back to the default.
        /// </summary>
        public static string Get(string section, string keyName, string defaultValue) {
            string ret = InnerIni.GetINI(section, keyName, defaultValue, IniFilePath);
            if (!String.IsNullOrEmpty(ret.Trim()))
                return ret.Trim();
            else
                return defaultValue;
        }
        public static int Get(string section, string keyName, int defaultValue) {
            int result = 0;
            // If the file is missing, GetINI returns "" and TryParse fails, so the default is
            // returned. Text such as "12abc" also falls back.
            if (int.TryParse(InnerIni.GetINI(section, keyName, defaultValue.ToString(), IniFilePath), out result))
                return result;
            else
                return defaultValue;
        }
        public static float Get(string section, string keyName, float defaultValue) {
            float result = 0.0f;
            // float.ToString and float.TryParse both use the current culture, so a written value
            // only reads back the same way under the culture it was written with.
            if (float.TryParse(InnerIni.GetINI(section, keyName, defaultValue.ToString(), IniFilePath), out result))
                return result;
            else
                return defaultValue;
        }
        public static bool Get(string section, string keyName, bool defaultValue) {
            // Only "true", in any case, gives true. "yes" and "1" give false. Empty text falls
            // back to the default.
            string ret = InnerIni.GetINI(section, keyName, defaultValue.ToString(), IniFilePath).ToLower().Trim();
            if (!String.IsNullOrEmpty(ret))
                return ret == "true";
            else
                return defaultValue.ToString().ToLower().Trim() == "true";
        }
        public static Color Get(string section, string keyName, Color defaultValue) {
            string ret = (InnerIni.GetINI(section, keyName, "", IniFilePath)).Trim();
            if (String.IsNullOrEmpty(ret))
                return defaultValue;
            int argb;
            // Colours are stored as one signed ARGB integer. For example, -16777216 is 0xFF000000,
            // which is opaque black.
            if (Int32.TryParse(ret, out argb))
                return Color.FromArgb(argb);
            return defaultValue;
        }

        public static void Write(string section, string keyName, string strValue) {
            InnerIni.WriteINI(section, keyName, strValue, IniFilePath);
        }
        public static void Write(string section, string keyName, bool boolValue) {
            InnerIni.WriteINI(section, keyName, boolValue.ToString(), IniFilePath);
        }
        public static void Write(string section, string keyName, int intValue) {
            InnerIni.WriteINI(section, keyName, intValue.ToString(), IniFilePath);
        }

        #endregion

        /// <summary>
        /// Wraps the kernel32 GetPrivateProfileString and WritePrivateProfileString calls, and
        /// turns any exception into an empty string or -1.
        /// </summary>
        private class InnerIni {

            [DllImport("kernel32", CharSet = CharSet.Unicode)]
            private static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName,
                string lpDefault, StringBuilder lpReturnedString, int nSize,
                string lpFileName);
            [DllImport("kernel32", CharSet = CharSet.Unicode)]
            private static extern int WritePrivateProfileString(string lpApplicationName, string lpKeyName,
                string lpString, string lpFileName);

            public static string GetINI(string Section, string Key, string Value, string FileName) {
                if (File.Exists(FileName)) {
                    try {
                        StringBuilder buffer = null;
                        int length = 0;
                        int capacity = 1024;
                        do {
                            // Capacity is doubled before the first call, so the first buffer holds
                            // 2048 characters.
                            capacity *= 2;
                            buffer = new StringBuilder(capacity);
                            length = Convert.ToInt32(GetPrivateProfileString(Section, Key, Value, buffer, Convert.ToInt32(buffer.Capacity), FileName));
                        }
                        while (length >= (buffer.Capacity - 1));
                        return buffer.ToString();
                    } catch {
                    }
                }
                // Both a missing file and a failed call return "". The Get overloads treat this as
                // a missing value.
                return "";
            }

            public static long WriteINI(string Section, string Key, string Value, string FileName) {
                try {
                    return Convert.ToInt64(WritePrivateProfileString(Section, Key, Value, FileName));
                } catch {
                }
                return -1;
            }
        }
    }
}
