/*
 * Writes one Error entry with an exception through EventLogHelper, then reads it back to check the
 * exact message layout. The expected layout is a process header, an optional thread name, the
 * managed thread ID, the text, the exception details and a call stack section.
 */
namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Xunit;

    /// <summary>
    /// Entries written through EventLogHelper, read back from Mono's local event log.
    /// </summary>
    public class EventLogHelperTests
    {
        [Fact]
        public void ExceptionEntryCarriesProcessHeaderAndExceptionText()
        {
            string folder = Path.Combine(Path.GetTempPath(), "eventlog-" + Guid.NewGuid().ToString("N"));
            // Points Mono's local event log at a fresh temporary folder, so entries from other
            // runs cannot be read back.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + folder);
            // A random source name lets the filter find only this run's entry, which Assert.Single
            // depends on.
            string source = "ToolkitTest" + Guid.NewGuid().ToString("N").Substring(0, 8);

            EventLogHelper.LogInformationToEventLog(
                EventLogHelper.ApplicationEventLogName,
                source,
                "Service stopped",
                EventLogEntryType.Error,
                new InvalidOperationException("queue closed"));

            EventLogEntry[] entries = new EventLog(EventLogHelper.ApplicationEventLogName).Entries
                .Cast<EventLogEntry>().Where(e => e.Source == source).ToArray();
            Assert.Single(entries);
            Assert.Equal(EventLogEntryType.Error, entries[0].EntryType);
            string nl = Environment.NewLine;
            // A test runner thread may be unnamed, and then the ThreadName line is left out.
            string threadName = Thread.CurrentThread.Name;
            // The exception is created but never thrown, so it has no stack trace and the
            // CallStack section reports none.
            Assert.Equal(
                "Process: " + Process.GetCurrentProcess().ProcessName + nl +
                "ProcessId: " + Process.GetCurrentProcess().Id + nl +
                (string.IsNullOrEmpty(threadName) ? string.Empty : "ThreadName: " + threadName + nl) +
                "ManagedThreadId: " + Thread.CurrentThread.ManagedThreadId + nl +
                "Service stopped" + nl +
                "Exception Details: [System.InvalidOperationException]: queue closed" + nl +
                "CallStack:" + nl +
                "No callstack information available." + nl + nl,
                entries[0].Message);
        }
    }
}
