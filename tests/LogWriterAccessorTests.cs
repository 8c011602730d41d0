/*
 * Logs through the ILogging interface and reads each record back from the log file, checking that
 * every call sets its own log type, event type and severity.
 */
namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Tests
{
    using System.Linq;
    using Xunit;
    using Zentevik.EvvaVex.Public.Interfaces.Log;
    using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

    /// <summary>
    /// LogWriterAccessor used as an ILogging.
    /// </summary>
    public class LogWriterAccessorTests
    {
        [Fact]
        public void CallsMapToTheirTypeEventTypeAndSeverity()
        {
            ILogging logging = new LogWriterAccessor();
            string recoverable = LogFile.Unique("Retry later");
            string success = LogFile.Unique("Order sent");
            logging.LogUserRecoverableError(1300, 1, "worker", recoverable);
            logging.LogSuccess(1300, 2, "worker", success);

            // Skip(1).Take(5) picks fields 1 to 5, which are originator, event, log type, event
            // type and severity. A user-recoverable error is expected as a Standard, Failed
            // warning.
            Assert.Equal(new[] { "1300", "1", "Standard", "Failed", Severity.Warning.ToString() }, LogFile.WaitForRecord(recoverable).Skip(1).Take(5));
            Assert.Equal(new[] { "1300", "2", "Statistical", "Success", Severity.Info.ToString() }, LogFile.WaitForRecord(success).Skip(1).Take(5));
        }
    }
}
