/*
 * Builds the pop-up main menu of tool entries and opens the matching tool window when one is
 * clicked. The constructor lays out the designer controls, hands the items and the separator to
 * MenuBaseForm, then sets their icons and localized labels. Every click handler calls DoClose
 * first and then opens its tool with AudioRecorderForm.Instance as owner. Most tools open as a
 * modal dialog inside a using block, so the dialog is disposed once ShowDialog returns.
 */
using System;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    public partial class MainMenuForm : MenuBaseForm
    {
        /// <summary>
        /// The order matters: the controls must exist before they are registered or styled, and
        /// labels come last because OnLanguageChanged ends by recomputing the menu size from them.
        /// </summary>
        public MainMenuForm()
        {
            InitializeComponent();

            RegisterControls();
            LoadVisualStyle();
            OnLanguageChanged();
        }

        private void mmiConverter_Click(object sender, EventArgs e)
        {
            DoClose();
            using (ConvertorForm cvtForm = new ConvertorForm())
            {
                cvtForm.ShowDialog(AudioRecorderForm.Instance);
            }
        }

        private void mmiEditor_Click(object sender, EventArgs e)
        {
            DoClose();
            using (AudioEditorForm editorForm = new AudioEditorForm())
            {
                editorForm.ShowDialog(AudioRecorderForm.Instance);
            }
        }

        private void mmiItunes_Click(object sender, EventArgs e)
        {
            DoClose();
            // Unlike most entries, iTunes opens through a static ShowForm call with null as its
            // second argument, not as a local dialog disposed here.
            iTunesForm.ShowForm(AudioRecorderForm.Instance, null);
        }

        private void mmiVideoToMP3_Click(object sender, EventArgs e)
        {
            DoClose();
            using (VideoToMP3Form frm = new VideoToMP3Form())
            {
                // Only an OK result switches the main window to the Download content; cancelling
                // or closing the dialog leaves the main window as it was.
                if (frm.ShowDialog(AudioRecorderForm.Instance) == System.Windows.Forms.DialogResult.OK)
                {
                    AudioRecorderForm.ShowContent(ContentType.Download);
                }
            }
        }

        private void mmiID3Identifier_Click(object sender, EventArgs e)
        {
            DoClose();
            using (ID3IdentifierForm frm = new ID3IdentifierForm())
            {
                frm.ShowDialog(AudioRecorderForm.Instance);
            }
        }

        private void mmiID3Editor_Click(object sender, EventArgs e)
        {
            DoClose();
            using (ID3EditForm frm = new ID3EditForm())
            {
                frm.ShowDialog(AudioRecorderForm.Instance);
            }
        }

        private void mmiCDBurner_Click(object sender, EventArgs e)
        {
            DoClose();
            using (CDBurnerForm frm = new CDBurnerForm())
            {
                frm.ShowDialog(AudioRecorderForm.Instance);
            }
        }

        private void mmiCDRipper_Click(object sender, EventArgs e)
        {
            DoClose();
            using (CDRipperForm frm = new CDRipperForm())
            {
                frm.ShowDialog(AudioRecorderForm.Instance);
            }
        }

        private void mmiTask_Click(object sender, EventArgs e)
        {
            DoClose();
            // Like iTunes, the scheduler opens through a static ShowForm, so this handler does not
            // dispose that window.
            ScheduleForm.ShowForm(AudioRecorderForm.Instance);
        }

        #region Helper

        private void RegisterControls()
        {
            // All nine items are registered in one call; seperator1 is registered separately below
            // because it is a MainMenuSeperator, not a MainMenuItem.
            MainMenuItem[] items = { mmiConverter, mmiEditor, mmiItunes, mmiVideoToMP3, mmiID3Editor, mmiID3Identifier, mmiCDBurner, mmiCDRipper, mmiTask };
            RegisterMenuItems(items);
            // The designer's 18x18 icon size is passed through DpiHelper.GetScaledSize so that
            // icons follow display scaling, matching the form's Dpi AutoScaleMode.
            SetMenuItemImageSize(DpiHelper.GetScaledSize(18, 18));
            RegisterSeperator(seperator1);
        }

        private void LoadVisualStyle()
        {
            // Each item gets a normal and a hover image from ResMgr.Table, replacing the null
            // images set by the designer.
            mmiConverter.SetImages(ResMgr.Table.AudioConvertorNormal, ResMgr.Table.AudioConvertorHover);
            mmiEditor.SetImages(ResMgr.Table.AudioEditorNormal, ResMgr.Table.AudioEditorHover);
            mmiItunes.SetImages(ResMgr.Table.ToiTunesNormal, ResMgr.Table.ToiTunesHover);
            mmiVideoToMP3.SetImages(ResMgr.Table.VideoToMP3Normal, ResMgr.Table.VideoToMP3Hover);
            mmiID3Editor.SetImages(ResMgr.Table.MenuID3EditorNormal, ResMgr.Table.MenuID3EditorHover);
            mmiID3Identifier.SetImages(ResMgr.Table.MenuID3IdentifyNormal, ResMgr.Table.MenuID3IdentifyHover);
            mmiCDBurner.SetImages(ResMgr.Table.MenuCDBurnerNormal, ResMgr.Table.MenuCDBurnerHover);
            mmiCDRipper.SetImages(ResMgr.Table.MenuCDRipperNormal, ResMgr.Table.MenuCDRipperHover);
            mmiTask.SetImages(ResMgr.Table.TaskNormal, ResMgr.Table.TaskHover);
        }

        private void OnLanguageChanged()
        {
            // Each label is looked up by key through LangEx.Get and gets "..." appended,
            // overriding the English designer text.
            mmiConverter.CustomText = LangEx.Get("AudioConverter") + "...";
            mmiEditor.CustomText = LangEx.Get("EditorTitle") + "...";
            mmiItunes.CustomText = LangEx.Get("iTunesTitle") + "...";
            mmiVideoToMP3.CustomText = LangEx.Get("video2mp3Title") + "...";
            mmiID3Identifier.CustomText = LangEx.Get("ID3TagsTagsIdentify") + "...";
            mmiID3Editor.CustomText = LangEx.Get("ID3") + "...";
            mmiCDBurner.CustomText = LangEx.Get("CDBurner") + "...";
            mmiCDRipper.CustomText = LangEx.Get("CDRipper") + "...";

            mmiTask.CustomText = LangEx.Get("ScheduleTaskTitle") + "...";
            // Runs after every label is assigned so that sizing sees the final text.
            UpdateSize();
        }

        #endregion
    }
}
