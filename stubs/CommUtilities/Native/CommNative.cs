// Replaces the maker's native common module (Zenvitor.CommUtilities.Native.CommNative and the
// information it is given). A plain stand-in: it keeps the product, app and window information for
// the other stand-ins and logs it; it shows nothing and calls no server.
using System;
using System.Drawing;
using log4net;

namespace Zenvitor.CommUtilities.Native
{
    public enum enumExtendType
    {
        LEOnly = 0
    }

    public enum enumPurchaseType
    {
        Payment = 0,
        AdvancedProduct = 1
    }

    public class CommAppInfo
    {
        public int AppID { get; set; }
        public string Name { get; set; }
        public string LocalizedName { get; set; }
        public string AppVersion { get; set; }
        public string Language { get; set; }
        public string OemBrand { get; set; }
        public enumExtendType ExtendType { get; set; }
        public enumPurchaseType PurchaseType { get; set; }
    }

    public class CommProductInfo
    {
        public string HomeUrl { get; set; }
        public string ProductUrl { get; set; }
        public string ForumUrl { get; set; }
        public string FAQUrl { get; set; }
        public string SupportUrl { get; set; }
        public string StoreUrl { get; set; }
    }

    public class CommWindowInfo
    {
        public IntPtr Handle { get; set; }
        public Icon Icon { get; set; }
    }

    public static class CommNative
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(CommNative));

        internal static CommAppInfo AppInfo { get; private set; }
        internal static CommProductInfo ProductInfo { get; private set; }
        internal static CommWindowInfo WindowInfo { get; private set; }

        /// <summary>
        /// Keeps the information. Program.cs builds the window information from the main form, so the
        /// main form already exists when this runs; any of the three may be null.
        /// </summary>
        public static void Init(CommAppInfo appInfo, CommProductInfo productInfo, CommWindowInfo windowInfo)
        {
            AppInfo = appInfo;
            ProductInfo = productInfo;
            WindowInfo = windowInfo;
            if (appInfo != null)
            {
                log.InfoFormat("CommNative init: {0} ({1}) {2}, id {3}, language {4}, purchase type {5}.",
                    appInfo.Name, appInfo.LocalizedName, appInfo.AppVersion, appInfo.AppID, appInfo.Language, appInfo.PurchaseType);
            }
        }

        public static void UpdateProductInfo(CommProductInfo productInfo, string language, string localizedName)
        {
            ProductInfo = productInfo;
            if (AppInfo != null)
            {
                AppInfo.Language = language;
                AppInfo.LocalizedName = localizedName;
            }
            log.InfoFormat("CommNative product info updated: {0}, {1}.", language, localizedName);
        }

        public static void Dispose()
        {
            WindowInfo = null;
            log.Info("CommNative disposed.");
        }
    }
}
