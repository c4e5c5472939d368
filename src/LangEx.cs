/*
 * Looks up localized strings and returns visible placeholders when lookup can't run. An empty key
 * gives "##". Before LangHelper.Initilize sets LangInitialized, a key gives "#" + key + "key", so
 * key "Ok" yields "#Okkey".
 */
using Zenvitor.CommUtilities.Native;
using System.Linq;

namespace Zenvitor.AudioRecorder
{
    internal static class LangEx
    {
        public static bool LangInitialized
        {
            get;
            set;
        }

        /// <summary>
        /// get string from current lang pack
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string Get(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return "##";
            }

            if (!LangInitialized)
            {
                return "#" + key + "key";
            }

            return Lang.Get(key);
        }
    }
}
