/*
 * Shows a language picker with one checkable menu item per LangInfo. Each LangInfo is stored in
 * its item's Tag so that click handling and the check marks can read it back. Choosing an item
 * switches the application language, closes this menu and brings the main recorder window forward.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.CommUtilities.Native;

namespace Zenvitor.AudioRecorder
{
    public class LangMenuForm : MenuBaseForm
    {
        private IContainer components = null;
        private ILog log = LogManager.GetLogger(typeof(LangMenuForm));

        public LangMenuForm()
        {
            InitializeComponent();
            LoadLanguages();
            UpdateSize(false);

            OnLanguageChanged();
        }

        /// <summary>
        /// 选取语言
        /// </summary>
        private void LoadLanguages()
        {
            // With no language list, the error is logged and the menu stays empty.
            if (Lang.LangInfos == null)
            {
                log.Error("Lang info is null.");
                return;
            }

            // Walks the list backwards because each top-docked item lands above the ones added
            // before it. With three languages, entries 2, 1 and 0 are added in that order, and
            // entry 0 ends up at the top.
            for (int i = Lang.LangInfos.Length - 1; i >= 0; i--)
            {
                AddLangItem(Lang.LangInfos[i]);
            }
        }

        private void AddLangItem(LangInfo info)
        {
            // Null entries are skipped, so no blank item is created.
            if (info == null)
            {
                return;
            }

            var mi = new MainMenuItem();
            mi.CustomText = info.DisplayName;
            mi.Dock = DockStyle.Top;
            mi.Tag = info;
            mi.ImageSize = new Size(16, 11);
            mi.Click += new EventHandler(OnLangItemClick);

            Controls.Add(mi);
            RegisterMenuItem(mi);
        }

        private void OnLangItemClick(object sender, EventArgs e)
        {
            var mi = sender as MainMenuItem;
            {
                if (mi != null)
                {
                    // The Tag set in AddLangItem supplies the chosen LangInfo.
                    LangHelper.ChangeLanguage(mi.Tag as LangInfo);
                    this.DoClose();
                    AudioRecorderForm.Instance.BringToFront();
                }
            }
        }

        private void OnLanguageChanged()
        {
            // Checks the first item whose LanguageName equals the current one and clears every
            // other item, so if two entries share a name only the first gets the mark.
            var isFound = false;

            foreach (MainMenuItem mi in this.MenuItems)
            {
                if (isFound)
                {
                    mi.IsChecked = false;
                }
                else
                {
                    var info = mi.Tag as LangInfo;

                    if (info != null
                        && info.LanguageName == LangHelper.CurLangInfo.LanguageName)
                    {
                        mi.IsChecked = true;
                        isFound = true;
                    }
                    else
                    {
                        mi.IsChecked = false;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LangMenuForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "LangMenuForm";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Text = "LangMenu";
            this.ResumeLayout(false);
        }
    }
}
