/*
 * A drop-down menu form that offers the fixed format list from RecordEnv.AudioFormats as checkable
 * items, with AppConfig.RecAudioFormat checked. Clicking an item stores its format in AppConfig
 * and closes the menu. A PropertyChanged handler, subscribed from construction until close, keeps
 * the check marks matching the setting.
 */
using Zenvitor.AudioRecorder.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public class RecFormatForm : MenuBaseForm
    {
        private IContainer components;

        protected override bool DownArrow
        {
            get { return true; }
        }

        public RecFormatForm()
        {
            InitializeComponent();

            LoadFormats();
            UpdateSize(true);
            AppConfig.PropertyChanged += AppConfig_PropertyChanged;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            AppConfig.PropertyChanged -= AppConfig_PropertyChanged;
        }

        void AppConfig_PropertyChanged(string propertyName)
        {
            // Only the first item whose tag matches is checked. The comparison is exact, so a
            // stored "mp3" leaves every item unchecked.
            if (propertyName == "RecAudioFormat")
            {
                bool find = false;
                foreach (var it in MenuItems)
                {
                    if (find)
                    {
                        it.IsChecked = false;
                        continue;
                    }

                    string f = it.Tag as string;
                    if (!string.IsNullOrEmpty(f) && f == AppConfig.RecAudioFormat)
                    {
                        it.IsChecked = true;
                        find = true;
                    }
                    else
                    {
                        it.IsChecked = false;
                    }
                }
            }
        }

        private void LoadFormats()
        {
            // An empty setting becomes "MP3" here, the same default that RecordEnv uses.
            if (string.IsNullOrEmpty(AppConfig.RecAudioFormat))
            {
                AppConfig.RecAudioFormat = "MP3";
            }

            var formats = RecordEnv.AudioFormats;
            // Built in reverse because later top-docked controls sit above earlier ones. The
            // resulting menu shows MP3 first and FLAC last.
            for (int i = formats.Length - 1; i >= 0; i--)
            {
                var f = formats[i];
                MainMenuItem it = new MainMenuItem();
                it.CustomText = f;
                it.Dock = System.Windows.Forms.DockStyle.Top;
                it.Tag = f;
                it.NoImage = true;
                it.IsChecked = f == AppConfig.RecAudioFormat;
                it.Click += OnFormatItemClick;
                Controls.Add(it);
                RegisterMenuItem(it);
            }
        }

        /// <summary>
        /// Clicking an item with an empty tag still closes the menu, but the setting is left
        /// unchanged.
        /// </summary>
        private void OnFormatItemClick(object sender, EventArgs e)
        {
            Controls.MainMenuItem it = sender as Controls.MainMenuItem;
            if (it != null && !string.IsNullOrEmpty((it.Tag as string)))
            {
                AppConfig.RecAudioFormat = it.Tag as string;
            }

            DoClose();
            AudioRecorderForm.Instance.BringToFront();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(284, 261);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RecFormatForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }
    }
}
