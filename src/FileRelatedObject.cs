/*
 * Wraps a file path and keeps its directory, file name, title and extension in step with it,
 * because the protected FullPath setter splits the path again through FileDirectoryHelper on each
 * assignment. Delete raises the Deleting event before sending the file to the recycle bin, so
 * listeners run while the path still names the file. GetCreateTime reads the creation time from
 * disk and falls back to the current time.
 */
using Zenvitor.CommUtilities;
using Zenvitor.RecordAudio;
using log4net;
using System;
using System.IO;

namespace Zenvitor.AudioRecorder
{
    public class FileRelatedObject
    {
        public string FullPath
        {
            get { return fullPath; }
            // Each assignment recomputes the four derived fields. Until a path is set they stay
            // empty strings, as with the parameterless constructor.
            protected set
            {
                fullPath = value;
                FileDirectoryHelper.GetFileDirAndName(fullPath, out dir, out fileName);
                FileDirectoryHelper.GetFileTitleAndExt(fileName, out fileTile, out fileExt);
            }
        }

        public string FileName
        {
            get { return fileName; }
        }

        public string Directory
        {
            get { return dir; }
        }

        public string FileTitle
        {
            get { return fileTile; }
        }

        public string FileExt
        {
            get { return fileExt; }
        }

        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public event EventHandler Deleting = (c, e) => { };

        string fullPath = "";
        string fileName = "";
        string dir = "";
        string fileTile = "";
        string fileExt = "";

        public FileRelatedObject()
        {
        }

        public FileRelatedObject(string file)
        {
            FullPath = file;
        }

        public void OnDeleting()
        {
            Deleting(this, EventArgs.Empty);
        }

        public void Delete()
        {
            try
            {
                // Listeners run first. An exception from one of them is logged by the outer
                // handler, and the file is then not sent to the recycle bin.
                Deleting(this, EventArgs.Empty);

                try
                {
                    Utils.SendFileToRecycleBin(FullPath);
                    log.InfoFormat("File deleted, {0}.", FullPath);
                }
                catch
                { }
            }
            catch (Exception e)
            {
                log.ErrorFormat("Error in deleting file, {0}, {1}.", FullPath, e.Message);
            }
        }

        public DateTime GetCreateTime()
        {
            if (File.Exists(FullPath))
            {
                try
                {
                    var info = new FileInfo(FullPath);
                    return info.CreationTime;
                }
                catch (Exception e)
                {
                    log.ErrorFormat("Failed to get file created time, {0}.", e.Message);
                }
            }

            // Also reached when the file is missing or its info can't be read, so callers get the
            // current time instead of an exception.
            return DateTime.Now;
        }

        static ILog log = LogManager.GetLogger(typeof(FileRelatedObject));
    }
}
