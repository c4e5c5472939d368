/*
 * Holds the product's web page addresses. Every page is built from the two constants, so changing
 * Site moves all of them.
 */
namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Web pages of the product, opened in the browser through FileManager.OpenWebUrl.
    /// </summary>
    public static class Urls
    {
        private const string Site = "https://www.zenvitor.com/";
        /// <summary>
        /// Product pages sit under Site, so changing Site also moves every page built from Product.
        /// </summary>
        private const string Product = Site + "audio-recorder/";

        public static string HomePage { get { return Site; } }
        /// <summary>
        /// The property name is spelled as callers use it.
        /// </summary>
        public static string PruductPage { get { return Product; } }
        public static string Purchase { get { return Product + "buy.html"; } }
        public static string UserGuide { get { return Product + "guide.html"; } }
        public static string FAQ { get { return Product + "faq.html"; } }
        public static string Forum { get { return Site + "forum/"; } }
        public static string Support { get { return Site + "support.html"; } }
        public static string CDHelp { get { return Product + "cd-help.html"; } }
    }
}
