/*
 * Builds one-item JSON usage records and hands them to SubmitUserBehaviorService. AddCount sends a
 * record on every call with a positive count, while AddUsed sends a key only the first time it is
 * seen, tracked in a static dictionary. Both go through FormatData, which adds the app version and
 * a seconds-based timestamp, then SubmitData, which drops empty results.
 */
using Zenvitor.CommUtilities.Native;
using System;
using System.Collections.Generic;

namespace Zenvitor.AudioRecorder
{
    static class BehaviorData
    {
        public const string program_runed = "program_runed";

        public const string tab_lib_selected = "tab_lib_selected";
        public const string tab_download_selected = "tab_download_selected";
        public const string tab_search_selected = "tab_search_selected";
        public const string tab_radio_selected = "tab_radio_selected";
        public const string tab_audio_text_selected = "tab_audio_text_selected";
        public const string tab_text_audio_selected = "tab_text_audio_selected";

        public const string recording_used = "recording_used";
        public const string edit_used = "edit_used";
        public const string music_searched = "music_searched";
        public const string music_downloaded = "music_downloaded";
        public const string searched_music_played = "searched_music_played";
        public const string radio_played = "radio_played";
        public const string music_download_tried = "music_download_tried";
        public const string music_download_finished = "music_download_finished";
        public const string audio_to_text_used = "audio_to_text_used";
        public const string audio_to_text_done = "audio_to_text_done";
        public const string text_to_audio_used = "text_to_audio_used";
        public const string text_to_audio_done = "text_to_audio_done";

        /// <summary>
        /// Keys already reported by AddUsed. As shown, entries are only ever added, so each key
        /// reports once per process run.
        /// </summary>
        static Dictionary<string, bool> usedData = new Dictionary<string, bool>();

        /// <summary>
        /// Null or empty keys and counts of zero or below are ignored. Nothing is accumulated
        /// locally, so each accepted call becomes its own record.
        /// </summary>
        public static void AddCount(string key, int value = 1)
        {
            if(!string.IsNullOrEmpty(key) && value>0)
            {
                SubmitData(FormatData(key, value));
            }
        }

        /// <summary>
        /// The key is recorded before submitting, so a repeated call is skipped even if the first
        /// submit threw.
        /// </summary>
        public static void AddUsed(string key)
        {
            if (!string.IsNullOrEmpty(key) && !usedData.ContainsKey(key))
            {
                usedData.Add(key, true);
                SubmitData(FormatData(key, 1));
            }
        }

        /// <summary>
        /// An empty string comes from FormatData's catch path, so a failed format sends nothing.
        /// </summary>
        static void SubmitData(string str)
        {
            if(!string.IsNullOrEmpty(str))SubmitUserBehaviorService.SubmitUserBehaviorData(str, "", "");
        }

        /// <summary>
        /// For key "edit_used" and value 1 the result is
        /// {"items":[{"edit_used":1,"app_version":V,"timestamp":T,"is_globe":1}]}, where V is
        /// App.ShortVersion inserted as is. The doubled braces in the format string produce literal
        /// braces.
        /// </summary>
        static string FormatData(string key,int value)
        {
            try
            {
                string keyStr = string.Format("\"{0}\":{1}",key,value);
                string versionStr = string.Format("\"app_version\":{0}",App.ShortVersion);
                string timeStr = string.Format("\"timestamp\":{0}",GetTimeStamp());
                string cheackStr = "\"is_globe\":1";
                return string.Format("{{\"items\":[{{{0},{1},{2},{3}}}]}}", keyStr, versionStr, timeStr, cheackStr);
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Same layout as the integer overload, but the value is wrapped in quotes.
        /// </summary>
        static string FormatData(string key,string value)
        {
            try
            {
                string keyStr = string.Format("\"{0}\":\"{1}\"", key, value);
                string versionStr = string.Format("\"app_version\":{0}", App.ShortVersion);
                string timeStr = string.Format("\"timestamp\":{0}", GetTimeStamp());
                string cheackStr = "\"is_globe\":1";
                return string.Format("{{\"items\":[{{{0},{1},{2},{3}}}]}}", keyStr, versionStr, timeStr, cheackStr);
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Whole seconds from 1970-01-01 to the local clock's current time. Convert.ToInt64 rounds
        /// the fractional seconds to the nearest integer.
        /// </summary>
        static long GetTimeStamp()
        {
            return Convert.ToInt64((DateTime.Now-new DateTime(1970,1,1,0,0,0,0)).TotalSeconds);
        }
    }
}
