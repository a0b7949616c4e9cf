using System;
using System.IO;
using Enterprise.Logging;
using Xunit;

namespace Security.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void ErrorIsWrittenToTheLogFolderAndABadFormatKeepsItsArguments()
        {
            var folder = Path.Combine(Path.GetTempPath(), "SecurityTests-" + Guid.NewGuid().ToString("N"));
            var logger = Logger.Instance;
            logger.Initialize(folder);

            logger.Error("first {0}", 42);
            // "{1" leaves the format unbalanced. The template is logged as written and its
            // argument follows under "ARGS:", instead of the call throwing.
            logger.Error("bad {0} {1", "kept");

            // Every .log file in the folder is read, since the file name is not fixed here.
            var text = string.Join("", Array.ConvertAll(Directory.GetFiles(folder, "*.log"), File.ReadAllText));
            Assert.Contains("first 42", text);
            Assert.Contains("bad {0} {1", text);
            Assert.Contains("ARGS: kept", text);
        }
    }
}
