/*
 * Checks FileNameHelper against the counter in AppConfig.RecFileNameIndex and a scratch folder.
 * With the Simple rule, a name is Track followed by the counter, which advances by one on each
 * call. GetFileTitleNotExist strips characters a file name can't hold and, while a file with that
 * title and extension exists, adds a counting suffix in parentheses.
 */
using System.IO;
using Xunit;

namespace Zenvitor.AudioRecorder.Tests
{
    public class FileNameTests
    {
        public FileNameTests()
        {
            TestEnv.NewFolder();
        }

        [Fact]
        public void AutomaticNamesCountUpAndAvoidTakenNames()
        {
            string dir = TestEnv.NewFolder();
            AppConfig.RecFileNameIndex = 7;
            Assert.Equal("Track7", FileNameHelper.GenerateFileName(FileNameRule.Simple));
            Assert.Equal("Track8", FileNameHelper.GenerateFileName(FileNameRule.Simple));

            Assert.Equal("Track9", FileNameHelper.GetFileTitleNotExist(dir, "Track9", "mp3"));
            File.WriteAllText(Path.Combine(dir, "Track9.mp3"), "");
            // With Track9.mp3 taken, the suffix starts at (1); once that is taken too, the next
            // free title is (2).
            Assert.Equal("Track9 (1)", FileNameHelper.GetFileTitleNotExist(dir, "Track9", "mp3"));
            File.WriteAllText(Path.Combine(dir, "Track9 (1).mp3"), "");
            Assert.Equal("Track9 (2)", FileNameHelper.GetFileTitleNotExist(dir, "Track9", "mp3"));
            // characters a file name can't hold are dropped first
            Assert.Equal("ab", FileNameHelper.GetFileTitleNotExist(dir, "a:b?", "mp3"));
        }

        [Fact]
        public void CounterWrapsToOneOutsideItsRange()
        {
            // The value 10000 lies outside the counter's range, so the generated name restarts at
            // Track1.
            AppConfig.RecFileNameIndex = 10000;
            Assert.Equal("Track1", FileNameHelper.GenerateFileName(FileNameRule.Simple));
        }
    }
}
