using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenvitor.AudioRecorder.Tests
{
    /// <summary>
    /// Points the program's user data folder at a temporary folder before any settings are read.
    /// </summary>
    internal static class TestEnv
    {
        public static readonly string DataDir = Path.Combine(Path.GetTempPath(), "AudioRecorderTests-" + Guid.NewGuid().ToString("N"));

        static TestEnv()
        {
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("AudioRecorderUserAppDataPath", DataDir);
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(DataDir, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
