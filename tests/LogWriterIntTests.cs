/*
 * Writes records through the Standard, Service and Trace writers with integer IDs, then finds each
 * record in the log file by its unique text and checks the stored fields. Each writer is expected
 * to set its own log type: Standard, ServiceStandard or ExecSummary.
 */
namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Tests
{
    using System;
    using System.Linq;
    using Xunit;
    using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

    /// <summary>
    /// Records with integer IDs, read back from the log file.
    /// </summary>
    public class LogWriterIntTests
    {
        [Fact]
        public void StandardErrorWithExceptionIsTechnicalWithMessageAndStack()
        {
            string text = LogFile.Unique("Disk full");
            // When an exception is passed, the Failed event type is expected to be stored as
            // Technical.
            LogWriterInt.Standard.Error(1200, 7, EventType.Failed, text, new InvalidOperationException("queue closed"));

            string[] f = LogFile.WaitForRecord(text);
            Assert.Equal(new[] { "1200", "7", "Standard", "Technical", Severity.Error.ToString() }, f.Skip(1).Take(5));
            // The description joins its parts with a | character: -1 when no description ID is
            // given, then the text, then the exception's type and message.
            Assert.Equal("-1|" + text + "|Exception Details: [System.InvalidOperationException]: queue closed", f[6]);
            Assert.Equal("-1", f[7]);
            Assert.StartsWith("ExceptionNeedsStack:Exception Details: [System.InvalidOperationException]: queue closed", f[10]);
            Assert.Contains("\\nCurrent Thread:\\nCaller Information [Thread Name: ", f[10]);
            // The stack is expected to start at the Error method and to include this test's frame.
            // Newlines are stored as the two characters \n.
            Assert.Contains("CallStack:\\n    at " + typeof(LogWriterInt.Standard).FullName + ".Error(", f[10]);
            Assert.Contains(nameof(this.StandardErrorWithExceptionIsTechnicalWithMessageAndStack), f[10]);
        }

        [Fact]
        public void ServiceInfoStoresDescriptionAndResolution()
        {
            string text = LogFile.Unique("Backup done");
            // 4711 is stored ahead of the texts in the description, and 4712 becomes the
            // resolution.
            LogWriterInt.Service.Info(1200, 8, EventType.Success, 4711, new[] { text, "3 files" }, 4712, null);

            string[] f = LogFile.WaitForRecord(text);
            Assert.Equal(new[] { "1200", "8", "ServiceStandard", "Success", Severity.Info.ToString() }, f.Skip(1).Take(5));
            Assert.Equal("4711|" + text + "|3 files", f[6]);
            Assert.Equal("4712", f[7]);
            // Info without an exception is expected to leave the stack field empty.
            Assert.Equal(string.Empty, f[10]);
        }

        [Fact]
        public void TraceInfoIsStoredAsExecSummary()
        {
            string text = LogFile.Unique("Step reached");
            LogWriterInt.Trace.Info(1200, 9, EventType.Success, text, "context", "more", new byte[3]);

            string[] f = LogFile.WaitForRecord(text);
            Assert.Equal(new[] { "1200", "9", "ExecSummary", "Success", Severity.Info.ToString() }, f.Skip(1).Take(5));
            // Fields 11 to 13 hold the context, the additional info and the binary length, which
            // is 3 here for the three-byte array.
            Assert.Equal(new[] { "context", "more", "3" }, f.Skip(11));
        }
    }
}
