/*
 * A drop-down menu form that lists the recorder's audio inputs as checkable items, with the
 * current AppConfig.RecAudioInput checked. Clicking an item stores its input string in AppConfig
 * and closes the menu. The AppConfig.PropertyChanged handler, subscribed in the constructor and
 * removed on close, keeps the check marks matching the setting wherever it is changed.
 */
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.RecordAudio;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public class RecAudioInputForm : MenuBaseForm
    {
        private IContainer components;

        protected override bool DownArrow
        {
            get { return true; }
        }

        public RecAudioInputForm()
        {
            InitializeComponent();

            LoadInputs();
            UpdateSize(true);
            AppConfig.PropertyChanged += AppConfig_PropertyChanged;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            AppConfig.PropertyChanged -= AppConfig_PropertyChanged;
        }

        /// <summary>
        /// Checks only the first item whose tag equals the setting and clears all the others, so
        /// duplicate tags still show a single check. When nothing matches, every item is cleared.
        /// </summary>
        void AppConfig_PropertyChanged(string propertyName)
        {
            if (propertyName == "RecAudioInput")
            {
                bool find = false;
                foreach (var it in MenuItems)
                {
                    if (find)
                    {
                        it.IsChecked = false;
                        continue;
                    }

                    string input = it.Tag as string;
                    if (!string.IsNullOrEmpty(input) && input == AppConfig.RecAudioInput)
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

        private void LoadInputs()
        {
            // An empty setting becomes "System" before the items are built, so the checked state
            // is compared against a concrete value.
            if (string.IsNullOrEmpty(AppConfig.RecAudioInput))
            {
                AppConfig.RecAudioInput = "System";
            }

            var inputs = RecordEnv.AudioInputs;
            // Each newly added top-docked control sits above the earlier ones, so walking the
            // array backwards leaves the menu in the array's own order.
            for (int i = inputs.Length - 1; i >= 0; i--)
            {
                var input = inputs[i];
                MainMenuItem it = new MainMenuItem();
                it.CustomText = GetInputStr(input);
                it.Dock = DockStyle.Top;
                it.Tag = input;
                it.NoImage = true;
                it.IsChecked = input == AppConfig.RecAudioInput;
                it.Click += OnFormatItemClick;
                Controls.Add(it);
                RegisterMenuItem(it);
            }
        }

        private void OnFormatItemClick(object sender, EventArgs e)
        {
            MainMenuItem it = sender as MainMenuItem;
            if (it != null && !string.IsNullOrEmpty((it.Tag as string)))
            {
                AppConfig.RecAudioInput = it.Tag as string;
            }

            DoClose();
            // Relies on the AudioRecorderForm singleton, so that form must exist when an item is
            // clicked.
            AudioRecorderForm.Instance.BringToFront();
        }

        private string GetInputStr(string str)
        {
            // Known inputs get a localized label. Other strings, and every string in design mode,
            // are shown as given.
            if (DesignMode)
            {
                return str;
            }

            if (str == "System")
            {
                return LangEx.Get("RecordSystemSound");
            }
            else if (str == "Microphone")
            {
                return LangEx.Get("RecordMicrophone");
            }
            else if (str == "Mix")
            {
                return LangEx.Get("RecordBoth");
            }

            return str;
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
            Name = "RecAudioInputForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ResumeLayout(false);
        }
    }
}
