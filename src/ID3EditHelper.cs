/*
 * Builds an open-file dialog filter from the audio formats the ID3 tag library reports. The filter
 * is used both to prompt the user for audio files and to test whether an extension is supported.
 * It is computed once in the static constructor, which reads a localized label through LangEx.
 * Language initialization therefore has to happen before this class is first touched, or the label
 * stays a placeholder.
 */
using System.Windows.Forms;
using Zenvitor.AudioLibrary;
using System;
using log4net;
using Zenvitor.Utils.ID3;
using System.Collections.Generic;

namespace Zenvitor.AudioRecorder
{
    public static class ID3EditHelper
    {
        static readonly ILog log = LogManager.GetLogger(typeof(ID3EditHelper));
        static string id3SupportedFilesFilter = "";
        static List<string> supportedFormats=new List<string>();

        /// <summary>
        /// Example: if Tag.SupportedAudioFormats is {"MP3","FLAC"}, patterns becomes "*.mp3;*.flac"
        /// and the filter ends with "(*.mp3;*.flac)|*.mp3;*.flac". A null or empty list falls back
        /// to mp3 only.
        /// </summary>
        static ID3EditHelper()
        {
            string filter = LangEx.Get("AllSupportedFormats");
            string[] id3Support = Tag.SupportedAudioFormats;
            if (id3Support == null || id3Support.Length == 0)
            {
                log.Warn("ID3 tag supported format is null or empty, using mp3.");
                filter += @"(*.mp3)|*.mp3";
                supportedFormats.Add("mp3");
            }
            else
            {
                string patterns = "";
                for (int i = 0; i < id3Support.Length; i++)
                {
                    string ext = id3Support[i].ToLower();
                    patterns += ("*." + ext);
                    if (i != id3Support.Length - 1)
                    {
                        patterns += ";";
                    }
                    supportedFormats.Add(ext);
                }
                filter += string.Format("({0})|{0}", patterns);
            }

            id3SupportedFilesFilter = filter;
        }

        public static bool IsSupportedFormat(string format)
        {
            // Support is a substring test against the whole filter string after lowercasing the
            // input, so "MP3", "mp3" and ".mp3" all match "*.mp3".
            if (string.IsNullOrEmpty(format) || id3SupportedFilesFilter == null || id3SupportedFilesFilter.IndexOf(format.ToLower()) < 0)
            {
                return false;
            }
            return true;
        }

        public static string BrowseAudioFile(Form callerForm)
        {
            using (OpenFileDialog ofDlg = new OpenFileDialog())
            {
                ofDlg.Multiselect = false;
                ofDlg.Filter = id3SupportedFilesFilter;
                if (ofDlg.ShowDialog(callerForm) == DialogResult.OK)
                {
                    return ofDlg.FileName;
                }
            }
            // Cancelling returns an empty string, whereas BrowseAudioFiles returns null on cancel;
            // callers must test each accordingly.
            return "";
        }

        public static string[] BrowseAudioFiles(Form callerForm)
        {
            using (OpenFileDialog ofDlg = new OpenFileDialog())
            {
                ofDlg.Multiselect = true;
                ofDlg.Filter = id3SupportedFilesFilter;
                if (ofDlg.ShowDialog(callerForm) == DialogResult.OK)
                {
                    return ofDlg.FileNames;
                }
            }
            return null;
        }

        public static string BrowseImageFile(Form callerForm)
        {
            using (OpenFileDialog ofDlg = new OpenFileDialog())
            {
                ofDlg.Multiselect = false;
                // Image formats are a fixed list here rather than being taken from the tag
                // library.
                ofDlg.Filter = LangEx.Get("AllSupportedFormats") + @"(*.jpg;*.jpeg;*.jpe;*.png;*.bmp;*.gif;*.tiff;*.tif;*.ico)|*.jpg;*.jpeg;*.jpe;*.png;*.bmp;*.gif;*.tiff;*.tif;*.ico";
                if (ofDlg.ShowDialog(callerForm) == DialogResult.OK)
                {
                    return ofDlg.FileName;
                }
            }
            return "";
        }
    }
}
