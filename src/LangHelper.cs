/*
 * Loads the language packs from the Lang folder beside the executable, picks the active language,
 * and keeps the configuration, the Lang library and a language menu in step when the user
 * switches. Initilize must run first: it marks LangEx as ready and resolves the current language
 * from AppConfig. ChangeLanguage updates the setting, the library and CurLangInfo in that order,
 * then raises LanguageChanged. The menu built by LoadUILangItems listens to that event so its
 * check marks follow the active language.
 */
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.CommUtilities.Native;
using log4net;
using System;
using System.IO;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public static class LangHelper
    {
        #region Log

        private static readonly ILog log = LogManager.GetLogger(typeof(LangHelper));
        #endregion

        #region events

        /// <summary>
        /// language changed handler
        /// </summary>
        public delegate void LangChangedEventHanler();

        /// <summary>
        /// language changed event
        /// </summary>
        public static event LangChangedEventHanler LanguageChanged = new LangChangedEventHanler(() => { });
        #endregion

        #region properties

        /// <summary>
        /// get current langage info
        /// </summary>
        public static LangInfo CurLangInfo { get; private set; }
        #endregion

        #region public methods

        public static void Initilize()
        {
            try
            {
                string langFolderPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang");
                Lang.Init(langFolderPath);
                // The flag is set as soon as Lang.Init returns, even when no packs are found. From
                // then on LangEx.Get passes keys to Lang.Get instead of returning placeholders.
                LangEx.LangInitialized = true;

                if (Lang.LangInfos == null || Lang.LangInfos.Length == 0)
                {
                    log.WarnFormat("No lang info loaded.");
                    return;
                }

                // CheckCurrentLanguage may also rewrite AppConfig.AppLanguage when the saved name
                // matches no pack.
                CurLangInfo = CheckCurrentLanguage();
                if (CurLangInfo != null)
                {
                    Lang.CurrentLanguageName = CurLangInfo.LanguageName;
                }
                else
                {
                    log.ErrorFormat("Failed to get lang info, setting is {0}.", AppConfig.AppLanguage);
                }
            }
            catch (Exception ex)
            {
                // Any error here is only logged. CurLangInfo stays null and later calls still run.
                log.ErrorFormat("Error in initialize language, {0}.", ex.Message);
            }
        }

        /// <summary>
        /// change language
        /// </summary>
        /// <param name="info">new language info</param>
        public static void ChangeLanguage(LangInfo info)
        {
            // A null argument, or a name equal to the current one, is a no-op, so LanguageChanged
            // is not raised when the same language is reselected.
            if (info == null || (CurLangInfo != null && CurLangInfo.LanguageName == info.LanguageName))
            {
                return;
            }

            try
            {
                AppConfig.AppLanguage = info.LanguageName;
                Lang.CurrentLanguageName = info.LanguageName;
                CurLangInfo = info;
                // Raised last so handlers read the new CurLangInfo. The event starts with an empty
                // handler, so Invoke never sees null.
                LanguageChanged.Invoke();
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in changing language, {0}, {1}.", info.LanguageName, ex.Message);
            }
        }

        /// <summary>
        /// change language
        /// </summary>
        /// <param name="langName">language name</param>
        public static void ChangeLanguage(string langName)
        {
            if (string.IsNullOrEmpty(langName) || Lang.LangInfos == null || Lang.LangInfos.Length == 0)
            {
                return;
            }
            // Only the first pack whose name matches exactly is applied; an unknown name changes
            // nothing.
            foreach (var info in Lang.LangInfos)
            {
                if (info.LanguageName != langName)
                {
                    continue;
                }
                ChangeLanguage(info);
                break;
            }
        }

        /// <summary>
        /// load UI language items to tool strip menu item
        /// </summary>
        /// <param name="langMenu"></param>
        public static void LoadUILangItems(ToolStripMenuItem langMenu)
        {
            if (langMenu == null)
            {
                return;
            }

            langMenu.ImageScaling = ToolStripItemImageScaling.None;
            LangInfo[] langInfos = Lang.LangInfos;
            if (langInfos != null)
            {
                foreach (var info in langInfos)
                {
                    if (info == null)
                    {
                        continue;
                    }

                    langMenu.DropDownItems.Add(CreateMenuItem(info));
                }
            }

            // Each call subscribes another handler and adds another set of items. The handler
            // re-checks every item whose Tag names the current language, reading CurLangInfo,
            // which ChangeLanguage sets before raising the event.
            LangHelper.LanguageChanged += () =>
            {
                foreach (var item in langMenu.DropDownItems)
                {
                    var menuItem = item as ToolStripMenuItem;
                    if (menuItem != null)
                    {
                        var langInfo = menuItem.Tag as LangInfo;
                        menuItem.Checked = (langInfo != null && langInfo.LanguageName == LangHelper.CurLangInfo.LanguageName);
                    }
                }
            };
        }

        #endregion

        #region private methods

        /// <summary>
        /// create menu item
        /// </summary>
        /// <param name="info">language info</param>
        /// <returns></returns>
        private static ToolStripMenuItemEx CreateMenuItem(LangInfo info)
        {
            // Items start checked from the saved setting. The LangInfo stored in Tag is what both
            // the click handler and the LanguageChanged handler compare against.
            var item = new ToolStripMenuItemEx()
            {
                Text = info.DisplayName,
                Tag = info,
                ImageScaling = ToolStripItemImageScaling.SizeToFit,
                Checked = AppConfig.AppLanguage == info.LanguageName
            };
            item.Click += OnLangMenuItemClicked;
            return item;
        }

        /// <summary>
        /// language menu item clicked event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnLangMenuItemClicked(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }

            var info = item.Tag as LangInfo;
            if (info == null)
            {
                return;
            }

            // The setting is written here and again inside ChangeLanguage. For the current
            // language ChangeLanguage returns early, so this write is the only one.
            AppConfig.AppLanguage = info.LanguageName;

            try
            {
                LangHelper.ChangeLanguage(info);
            }
            catch (Exception ex)
            {
                log.WarnFormat("Error in change language, {0}.", ex.Message);
            }

            // Checks are set directly only when the item sits in a ContextMenuStrip. Items under
            // the drop-down built by LoadUILangItems are updated by its LanguageChanged handler
            // instead.
            var menu = item.Owner as ContextMenuStrip;
            if (menu != null)
            {
                foreach (var entry in menu.Items)
                {
                    var mi = entry as ToolStripMenuItem;
                    if (mi != null)
                    {
                        mi.Checked = (mi == sender);
                    }
                }
            }
        }

        /// <summary>
        /// check current language with current language name
        /// </summary>
        /// <returns>current language info, null if error occurs</returns>
        private static LangInfo CheckCurrentLanguage()
        {
            if (Lang.LangInfos == null || Lang.LangInfos.Length == 0)
            {
                return null;
            }

            // Resolution order is the saved language if it names a pack, otherwise English,
            // otherwise the first pack. For example, a saved "German" with packs English and
            // French picks English, and the fallback is written back to AppConfig.
            bool isOptionEmpty = string.IsNullOrEmpty(AppConfig.AppLanguage);
            LangInfo info = null;

            foreach (var l in Lang.LangInfos)
            {
                if (l == null)
                {
                    continue;
                }

                if (!isOptionEmpty && l.LanguageName == AppConfig.AppLanguage)
                {
                    return l;
                }

                // The English candidate is remembered but the loop continues, because a later pack
                // may still match the saved setting.
                if (l.LanguageName == "English")
                {
                    info = l;
                }
            }

            if (info != null)
            {
                AppConfig.AppLanguage = info.LanguageName;
                return info;
            }

            AppConfig.AppLanguage = Lang.LangInfos[0].LanguageName;
            return Lang.LangInfos[0];
        }
        #endregion

    }
}
