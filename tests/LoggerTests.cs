/*
 * Checks that Logger passes every entry to its targets in constructor order, and that
 * NLogLoggerTarget puts info into messages.log and errors into errors.log in a logs folder beside
 * the test binaries.
 */
namespace WindowsUpdatesChecker.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Xunit;

    public class LoggerTests
    {
        private static readonly String LogFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs");

        [Fact]
        public void EachEntryReachesEveryTargetInOrder()
        {
            var entries = new List<String>();
            var logger = new Logger(new RecordingLoggerTarget("first", entries), new RecordingLoggerTarget("second", entries));

            logger.WriteInfo("info");
            logger.WriteError(new InvalidOperationException("failure"));

            // The order shows that each entry reaches every target before the next entry is
            // written, with both targets adding to one shared list.
            Assert.Equal(new[] { "first: info", "second: info", "first: error failure", "second: error failure" }, entries);
        }

        [Fact]
        public void InfoGoesToTheMessagesFileOnly()
        {
            // A fresh GUID keeps the text unique, so lines left in the log files by earlier runs
            // cannot match it.
            var info = String.Format("Проверка {0}", Guid.NewGuid());

            new Logger(new NLogLoggerTarget()).WriteInfo(info);

            Assert.Contains(info, ReadLog("messages.log"));
            Assert.DoesNotContain(info, ReadLog("errors.log"));
        }

        [Fact]
        public void ErrorGoesToTheErrorsFileOnly()
        {
            var message = String.Format("failure {0}", Guid.NewGuid());

            new Logger(new NLogLoggerTarget()).WriteError(new InvalidOperationException(message));

            var errors = ReadLog("errors.log");
            Assert.Contains(String.Format("System.InvalidOperationException: {0}", message), errors);
            Assert.DoesNotContain(message, ReadLog("messages.log"));
        }

        private static String ReadLog(String fileName)
        {
            var path = Path.Combine(LogFolder, fileName);
            // A missing file reads as empty, so Contains fails and DoesNotContain passes.
            return File.Exists(path) ? File.ReadAllText(path) : String.Empty;
        }
    }
}
