/*
 * Check that with deeplearning:yes in settings.txt a run leaves a line naming its working folder
 * in log.txt under the temp path, and that WriteLog returns false for a path in folders that don't
 * exist.
 */
using System.IO;
using System.Threading;
using Xunit;

namespace EditorApp.Tests
{
    public class DeepLearningTests
    {
        [Fact]
        public void TheServersLinesArriveInTheLog()
        {
            string folder = Driver.NewFolder();
            File.WriteAllText(Path.Combine(Driver.AppFolder, "settings.txt"), "deeplearning:yes\n");
            Driver.RunMain(folder, new string[0], form =>
            {
                form.Close();
                return true;
            });
            string log = Path.Combine(Path.GetTempPath(), "log.txt");
            // The lines arrive asynchronously, so poll up to 100 times at 100 ms, about ten
            // seconds, for the line naming this run's folder.
            for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllText(log).Contains("folder: " + folder)); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Contains("folder: " + folder, File.ReadAllText(log));
        }

        [Fact]
        public void WriteLogReturnsFalseWhereTheFileCannotBeWritten()
        {
            Assert.False((bool)Driver.Program.GetMethod("WriteLog").Invoke(null, new object[] { Path.Combine("yok", "klasor", "log.txt"), "satır" }));
        }
    }
}
