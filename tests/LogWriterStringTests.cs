/*
 * Writes records with string originator and event IDs, then checks that the IDs are stored
 * unchanged, that a warning gets a stack without any exception, and how an exception changes the
 * event type.
 */
namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Tests
{
    using System;
    using System.Linq;
    using Xunit;
    using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

    /// <summary>
    /// Records with string IDs, read back from the log file.
    /// </summary>
    public class LogWriterStringTests
    {
        [Fact]
        public void WarningKeepsStringIDsAndGetsAStackWithoutException()
        {
            string text = LogFile.Unique("Queue almost full");
            LogWriterString.Standard.Warning("Scheduler", "E-17", EventType.Failed, text);

            string[] f = LogFile.WaitForRecord(text);
            Assert.Equal(new[] { "Scheduler", "E-17", "Standard", "Failed", Severity.Warning.ToString() }, f.Skip(1).Take(5));
            Assert.Equal("-1|" + text, f[6]);
            // Without an exception, the stack field is expected to hold only the marker and the
            // current-thread part, with no exception details.
            Assert.StartsWith("ExceptionNeedsStack:\\nCurrent Thread:\\n", f[10]);
        }

        [Fact]
        public void ExceptionTurnsTheEventTypeIntoSystem()
        {
            string text = LogFile.Unique("Job aborted");
            LogWriterString.Standard.Error("Scheduler", "E-18", EventType.Failed, text, new ArgumentException("bad job"));

            string[] f = LogFile.WaitForRecord(text);
            // Here the exception is expected to turn Failed into System, while the integer-ID
            // Standard writer stores Technical.
            Assert.Equal(new[] { "Scheduler", "E-18", "Standard", "System", Severity.Error.ToString() }, f.Skip(1).Take(5));
            Assert.Equal("-1|" + text + "|Exception Details: [System.ArgumentException]: bad job", f[6]);
        }
    }
}
