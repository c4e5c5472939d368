// Replaces the maker's language-pack reader (Zenvitor.CommUtilities.Native.Lang). Does the real work:
// reads every <LanguageName>.lang file (UTF-8) of the Lang folder. Lines are key=value, split at the
// first '='; blank lines and lines starting with ';' are skipped; "@DisplayName=..." names the
// language; "\n" in a value is a line break.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;

namespace Zenvitor.CommUtilities.Native
{
    public class LangInfo
    {
        /// <summary>The file name without .lang, e.g. "English".</summary>
        public string LanguageName { get; internal set; }

        /// <summary>The name in the language itself, from @DisplayName.</summary>
        public string DisplayName { get; internal set; }

        internal Dictionary<string, string> Texts { get; set; }
    }

    public static class Lang
    {
        private const string FallbackLanguage = "English";

        private static readonly ILog log = LogManager.GetLogger(typeof(Lang));

        private static LangInfo current;

        /// <summary>
        /// The loaded packs, English first and the others by name; empty before Init.
        /// </summary>
        public static LangInfo[] LangInfos { get; private set; } = new LangInfo[0];

        /// <summary>
        /// Chooses the pack that Get reads; a name without a pack leaves only the English fallback.
        /// </summary>
        public static string CurrentLanguageName
        {
            get { return current?.LanguageName; }
            set { current = Find(value); }
        }

        public static void Init(string folder)
        {
            var infos = new List<LangInfo>();
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.lang"))
                {
                    try
                    {
                        infos.Add(Load(file));
                    }
                    catch (Exception ex)
                    {
                        log.ErrorFormat("Error loading language pack {0}: {1}", file, ex.Message);
                    }
                }
            }
            else
            {
                log.WarnFormat("Language folder not found: {0}", folder);
            }

            LangInfos = infos.OrderBy(i => i.LanguageName == FallbackLanguage ? 0 : 1)
                .ThenBy(i => i.LanguageName, StringComparer.Ordinal).ToArray();
            current = Find(current?.LanguageName) ?? Find(FallbackLanguage);
            log.InfoFormat("Loaded {0} language pack(s) from {1}.", LangInfos.Length, folder);
        }

        /// <summary>
        /// The text of the current pack, else of English, else the key itself.
        /// </summary>
        public static string Get(string key)
        {
            string text;
            if (current != null && current.Texts.TryGetValue(key, out text))
            {
                return text;
            }
            LangInfo english = Find(FallbackLanguage);
            if (english != null && english.Texts.TryGetValue(key, out text))
            {
                return text;
            }
            return key;
        }

        private static LangInfo Find(string languageName)
        {
            return LangInfos.FirstOrDefault(i => i.LanguageName == languageName);
        }

        private static LangInfo Load(string file)
        {
            var info = new LangInfo
            {
                LanguageName = Path.GetFileNameWithoutExtension(file),
                Texts = new Dictionary<string, string>()
            };
            foreach (string raw in File.ReadAllLines(file, System.Text.Encoding.UTF8))
            {
                string line = raw.TrimEnd('\r');
                int eq = line.IndexOf('=');
                if (line.Trim().Length == 0 || line.StartsWith(";") || eq < 0)
                {
                    continue;
                }
                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1).Replace("\\n", "\n");
                if (key == "@DisplayName")
                {
                    info.DisplayName = value.Trim();
                }
                else
                {
                    info.Texts[key] = value;
                }
            }
            if (string.IsNullOrEmpty(info.DisplayName))
            {
                info.DisplayName = info.LanguageName;
            }
            return info;
        }
    }
}
