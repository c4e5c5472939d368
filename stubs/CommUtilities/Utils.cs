// Replaces the maker's common helper library (Zenvitor.CommUtilities.Utils). Does the real work:
// the registry through Mono's Microsoft.Win32 (kept under ~/.mono/registry), AES string encryption,
// the freedesktop trash as the recycle bin, folder creation and text formatting.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using log4net;

namespace Zenvitor.CommUtilities
{
    public static class Utils
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Utils));

        /// <summary>
        /// Creates the folder and its parents. The account, which names who may use the folder on
        /// Windows, is not used: under Linux the folder belongs to the user who creates it.
        /// </summary>
        public static void CreateDirectory(string path, string account = "")
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Reads a value kept under HKCU\Software\[appName]; returns defaultValue when it is missing.
        /// </summary>
        public static string GetRegistry(string appName, string name, string defaultValue)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + appName))
                {
                    object value = key?.GetValue(name);
                    return value != null ? value.ToString() : defaultValue;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error reading registry {0}\\{1}: {2}", appName, name, ex.Message);
                return defaultValue;
            }
        }

        /// <summary>
        /// Writes a value under HKCU\Software\[appName].
        /// </summary>
        public static void WriteRegistry(string appName, string name, string value)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + appName))
                {
                    key.SetValue(name, value ?? "");
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error writing registry {0}\\{1}: {2}", appName, name, ex.Message);
            }
        }

        /// <summary>
        /// AES-encrypts the text with a key made from the password (a built-in one when empty);
        /// the result is Base64 of the random IV followed by the cipher text.
        /// </summary>
        public static string EncryptString(string text, string password)
        {
            using (Aes aes = CreateAes(password))
            {
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    byte[] cipher = enc.TransformFinalBlock(plain, 0, plain.Length);
                    return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
                }
            }
        }

        /// <summary>
        /// Reverses EncryptString; returns an empty string when the text is not one it made with this
        /// password.
        /// </summary>
        public static string DecryptString(string text, string password)
        {
            try
            {
                byte[] data = Convert.FromBase64String(text);
                using (Aes aes = CreateAes(password))
                {
                    aes.IV = data.Take(16).ToArray();
                    using (ICryptoTransform dec = aes.CreateDecryptor())
                    {
                        return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 16, data.Length - 16));
                    }
                }
            }
            catch (Exception ex)
            {
                log.WarnFormat("Could not decrypt a string: {0}", ex.Message);
                return "";
            }
        }

        private static Aes CreateAes(string password)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes("Zenvitor.CommUtilities:" + password));
            }
            return aes;
        }

        /// <summary>
        /// Moves the file into the freedesktop trash ($XDG_DATA_HOME/Trash, by default
        /// ~/.local/share/Trash): the file goes to files/ and a .trashinfo with its old path and the
        /// deletion time goes to info/, so a file manager can restore it.
        /// </summary>
        public static void SendFileToRecycleBin(string file)
        {
            string fullPath = Path.GetFullPath(file);
            if (!File.Exists(fullPath))
            {
                return;
            }

            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            if (string.IsNullOrEmpty(dataHome))
            {
                dataHome = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".local", "share");
            }
            string filesDir = Path.Combine(dataHome, "Trash", "files");
            string infoDir = Path.Combine(dataHome, "Trash", "info");
            Directory.CreateDirectory(filesDir);
            Directory.CreateDirectory(infoDir);

            // A name already in the trash gets a number: song.mp3, song.2.mp3, song.3.mp3, ...
            string name = Path.GetFileName(fullPath);
            string trashName = name;
            for (int n = 2; File.Exists(Path.Combine(filesDir, trashName)) || File.Exists(Path.Combine(infoDir, trashName + ".trashinfo")); n++)
            {
                trashName = Path.GetFileNameWithoutExtension(name) + "." + n + Path.GetExtension(name);
            }

            string escapedPath = string.Join("/", fullPath.Split('/').Select(Uri.EscapeDataString));
            File.WriteAllText(Path.Combine(infoDir, trashName + ".trashinfo"),
                "[Trash Info]\nPath=" + escapedPath + "\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\n");
            File.Move(fullPath, Path.Combine(filesDir, trashName));
            log.InfoFormat("Moved to trash: {0}", fullPath);
        }

        /// <summary>
        /// Formats a byte count with the largest fitting unit, e.g. 734003200 with 0 decimals gives
        /// "700 MB".
        /// </summary>
        public static string FormatSizeFromByte(long size, int decimals)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double value = size;
            int unit = 0;
            while (Math.Abs(value) >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return value.ToString("F" + Math.Max(0, decimals)) + " " + units[unit];
        }

        /// <summary>
        /// Formats seconds as "hh:mm:ss", or as "mm:ss" (minutes may pass 59) when showHours is false.
        /// </summary>
        public static string FormatTimeFromSecond2String(int seconds, bool showHours)
        {
            seconds = Math.Max(0, seconds);
            if (showHours)
            {
                return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
            }
            return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
        }
    }
}
