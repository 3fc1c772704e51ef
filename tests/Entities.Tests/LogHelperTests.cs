/*
 * Points LogHelper at a fresh temporary folder, logs a caught exception and reads back the daily
 * file named from today's date, then checks that an empty path writes nothing. The path is reset
 * and the folder removed in a finally block.
 */
using System;
using System.IO;
using Xunit;

namespace Entities.Tests
{
    public class LogHelperTests
    {
        [Fact]
        public void ErrorIsWrittenToTheDailyFileWithTheExceptionDetail()
        {
            string folder = Path.Combine(Path.GetTempPath(), "loghelper-" + Guid.NewGuid().ToString("N"));
            LogHelper.LogFilePath = folder;
            try
            {
                // Thrown and caught so the exception carries a stack trace, as a real one would.
                try { throw new InvalidOperationException("caja sin turno"); }
                catch (Exception ex) { _ = new LogHelper("Error al abrir la caja", ex, LogHelper.LogType.Error); }

                string file = Path.Combine(folder, $"POSLog-{DateTime.Now:yyyy-MM-dd}.txt");
                string text = File.ReadAllText(file);
                Assert.Contains("Error al abrir la caja", text);
                Assert.Contains("System.InvalidOperationException", text);
                Assert.Contains("caja sin turno", text);

                // With an empty path, the second message must not reach the file written above.
                LogHelper.LogFilePath = string.Empty;
                _ = new LogHelper(new Exception("no se escribe"));
                Assert.DoesNotContain("no se escribe", File.ReadAllText(file));
            }
            finally
            {
                LogHelper.LogFilePath = null;
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}
