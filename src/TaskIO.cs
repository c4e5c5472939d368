/*
 * Loads and saves the scheduled task list as scheduleTasks.xml in the user application data
 * folder. Reading walks each /Tasks/task element, skips entries without a name or a parsable
 * start, converts the remaining attributes with default values, and then fills repeat and weekday
 * settings from the child elements. Saving writes the same layout back by building the XML text by
 * hand and replacing the whole file. The small helpers at the end turn missing, empty or
 * unparsable attribute values into the supplied defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Web;


namespace Zenvitor.AudioRecorder
{
    //
    // 对定时任务的读写操作
    //
    static class TaskIO
    {
        static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TaskIO));
        /// <summary>
        /// read task list from scheduleTasks.xml file
        /// </summary>
        /// <returns></returns>
        public static List<ScheduledTask> ReadTaskListFormXml()
        {
            List<ScheduledTask> tempTasks = new List<ScheduledTask>();
            string filePath = GetScheduleTaskFile();
            // No file yet means an empty list rather than an error.
            if (!File.Exists(filePath)) { return tempTasks; }
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external resources such as DTDs or entities referenced by the file
            // are not fetched.
            xmldoc.XmlResolver = null;
            xmldoc.Load(filePath);
            XmlNodeList nodeList = xmldoc.SelectNodes("/Tasks/task");
            foreach (XmlNode node in nodeList)
            {
                if (node.Attributes["name"] == null)
                {
                    log.ErrorFormat("A task read has no name, ingoring it.");
                    continue;
                }
                string name = node.Attributes["name"].Value.Trim();
                // Decoding undoes the HtmlEncode applied when saving; an empty name is only warned
                // about and the task is kept.
                name = HttpUtility.HtmlDecode(name);
                if(String.IsNullOrEmpty(name))
                    log.WarnFormat("Empty task name.");
                if (node.Attributes["start"] == null)
                {
                    log.ErrorFormat("Task named {0} has no start time, ingoring it.",name);
                    continue;
                }
                string strStart = node.Attributes["start"].Value.Trim();
                DateTime startTime;
                // Saved with StartTime.ToString() and read with DateTime.TryParse, both using the
                // current culture.
                if (String.IsNullOrEmpty(strStart) || !DateTime.TryParse(strStart, out startTime))
                {
                    log.ErrorFormat("Failed to load start time of task named {0} from str in file: {1}, ingoring it.",name, strStart);
                    continue;
                }
                bool daily = XmlAttributeValueToBoolean(node.Attributes["daily"], false); //default: not daily job
                if (daily)
                {
                    // A daily task keeps only the stored time of day, placed on today or, if that
                    // has passed, tomorrow; example: at 14:00 a stored 09:30 becomes tomorrow
                    // 09:30.
                    startTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, startTime.Hour, startTime.Minute, startTime.Second);
                    //set start time to next day if start already
                    if ((startTime - DateTime.Now).TotalSeconds <= 0)
                    {
                        startTime = startTime.AddDays(1);
                    }
                }
                ScheduledTask task = new ScheduledTask();
                // Daily is set before StartTime because the StartTime setter computes the status
                // through Outdate; a one-off task whose start has passed loads as Stopped.
                task.Daily = daily;
                //daily key task/@daily 
                task.StartTime = startTime;
                task.Name = name;     
                // Missing or unparsable duration defaults to 600 seconds.
                task.Duration = XmlAttributeValueToInt(node.Attributes["duration"], 10 * 60);
                task.Shutdown = XmlAttributeValueToBoolean(node.Attributes["shutdown"], false);
                // Weekdays are added after StartTime was set, so the setter saw an empty DaysOn.
                ReadChildNodes(node, ref task);  //read child nodes
                tempTasks.Add(task);
            }
            return tempTasks;
        }

        /// <summary>
        /// read child nodes 
        /// </summary>
        /// <param name="node"></param>
        /// <param name="task"></param>
        private static void ReadChildNodes(XmlNode node, ref ScheduledTask task)
        {
            if (node == null) { return; }
            XmlNode child = node.FirstChild;
            while (child != null)
            {
                if (child.Name == "repeat")
                {
                    // Missing repeat attributes fall back to disabled, not manual and a count of
                    // 10.
                    task.RepeatEnabled = XmlAttributeValueToBoolean(child.Attributes["enabled"], false);
                    task.RepeatStopManually = XmlAttributeValueToBoolean(child.Attributes["stopManually"], false);
                    task.RepeatStopCount = XmlAttributeValueToInt(child.Attributes["stopCount"], 10);
                }
                else if (child.Name == "week")
                {
                    if (child.Attributes["on"] != null)
                    {
                        // Example: on="1,3,5" gives Monday, Wednesday and Friday; int.TryParse
                        // accepts surrounding spaces, so "1, 3" also works.
                        string[] days = child.Attributes["on"].Value.Trim().Split(',');
                        foreach (var dayText in days)
                        {
                            int dayOn = StringToInt(dayText, -1);
                            // Values outside 0 to 6, unparsable entries and duplicates are
                            // dropped.
                            if (dayOn >= 0 && dayOn <= 6 && !task.DaysOn.Contains(dayOn))
                            {
                                task.DaysOn.Add(dayOn);
                            }
                        }
                    }
                }
                child = child.NextSibling;
            }
        }

        /// <summary>
        /// save tasks to xml
        /// </summary>
        /// <param name="tasks"></param>
        public static void SaveTaskListToXml(List<ScheduledTask> tasks)
        {
            // A null list writes nothing and leaves the existing file as it is.
            if (tasks == null) { return; }
            StringBuilder strb = new StringBuilder();
            strb.Append("<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\" ?>\r\n");
            strb.Append("<Tasks>\r\n");
            foreach (var task in tasks)
            {
                // The name is HTML-encoded so quotes or angle brackets cannot break the attribute;
                // booleans are written as True or False, which the reader compares
                // case-insensitively.
                string taskNode = String.Format("\t<task name=\"{0}\" start=\"{1}\" duration=\"{2}\" shutdown=\"{3}\"  daily=\"{4}\">\r\n"
                    , HttpUtility.HtmlEncode(task.Name), task.StartTime.ToString(), task.Duration, task.Shutdown, task.Daily);
                strb.Append(taskNode);
                //repeat
                if (task.RepeatEnabled)
                {
                    // Written only when repeating is on; on reload a missing element leaves the
                    // task's defaults.
                    string repeatNode = String.Format("\t\t<repeat enabled=\"{0}\" stopManually=\"{1}\" stopCount=\"{2}\" />\r\n"
                        , task.RepeatEnabled, task.RepeatStopManually, task.RepeatStopCount);
                    strb.Append(repeatNode);
                }
                //days
                if (task.Daily)
                {
                    // Example: DaysOn {1, 3} builds "1,3," and the trim gives "1,3"; an empty list
                    // gives an empty on attribute.
                    string onStr = "";
                    foreach (int day in task.DaysOn)
                    {
                        onStr += String.Format("{0},", day);
                    }
                    string weekNode = String.Format("\t\t<week on=\"{0}\" />\r\n"
                        , onStr.Trim(','));
                    strb.Append(weekNode);
                }
                strb.Append("\t</task>\r\n");
            }
            strb.Append("</Tasks>");

            // The whole file is replaced on every save.
            File.WriteAllText(GetScheduleTaskFile(), strb.ToString(), Encoding.UTF8);
        }


        #region common methods
        private static string GetScheduleTaskFile()
        {
            return Path.Combine(AppConfig.UserAppDataPath, "scheduleTasks.xml");
        }
        
        private static int StringToInt(string str, int defaultValue)
        {
            int value = defaultValue;
            // Falls back to the default on any unparsable text.
            if (int.TryParse(str, out value)) 
            { return value; } 
            else 
            { return defaultValue; }
        }
        private static int XmlAttributeValueToInt(XmlAttribute attr, int defaultValue)
        {
            if(attr != null)
            {
                return StringToInt(attr.Value.Trim(), defaultValue);
            }
            return defaultValue;
        }
        private static bool XmlAttributeValueToBoolean(XmlAttribute attr, bool defaultValue)
        {
            if (attr != null)
            {
                string value = attr.Value.Trim();
                if (String.IsNullOrEmpty(value))
                {
                    return defaultValue;
                }
                else
                {
                    // Anything other than true in any letter case reads as false; only a missing
                    // or blank value gets the default.
                    return value.ToLower() == "true" ? true : false;
                }
            }
            return defaultValue;
        }
        #endregion
    }
}
