namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging
{
    using System;
    using System.Diagnostics;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Utility class for easy use of the EventLog service.
    ///
    /// This allows to specify custom sources for the eventlog entries,
    /// as well as custom eventlogs.
    /// </summary>
    public static class EventLogHelper
    {
        /// <summary>
        /// Name of Zentevik MIP event log for application events.
        /// </summary>
        public static readonly string ApplicationEventLogName = "Application";

        /// <summary>
        /// Name of Zentevik MIP event log for system events.
        /// </summary>
        public static readonly string SystemEventLogName = "System";

        /// <summary>
        /// Name of Zentevik MIP event log for security events.
        /// </summary>
        public static readonly string SecurityEventLogName = "Security";

        /// <summary>
        /// Used to determine process alias once.
        /// </summary>
        private static bool processAliasDetermined;

        /// <summary>
        /// Alias of the current process, as defined on the command line using flag "-alias".
        /// </summary>
        private static string processAlias;

        /// <summary>
        /// Determines process alias.
        /// </summary>
        private static string ProcessAlias
        {
            get
            {
                if (!processAliasDetermined)
                {
                    string[] args = Environment.GetCommandLineArgs();
                    if (args != null)
                    {
                        if (args.Length > 1)
                        {
                            // The scan runs from the second-to-last argument down, so the flag
                            // always has a value after it. The last "-alias" on the command line
                            // wins.
                            for (int index = args.Length - 2; index >= 0; --index)
                            {
                                // The flag is matched case-insensitively, so "-ALIAS" also counts.
                                if (StringComparer.InvariantCultureIgnoreCase.Compare(args[index], "-alias") == 0)
                                {
                                    processAlias = args[index + 1];
                                    break;
                                }
                            }
                        }
                    }

                    // The alias is set even when it is not found, so the command line is parsed at
                    // most once per process. There is no locking, so the first concurrent calls
                    // may each parse it.
                    processAliasDetermined = true;
                }

                return processAlias;
            }
        }

        /// <summary>
        /// Adds further Information to an eventlogentry and logs this
        /// entry to the given eventlog.
        /// </summary>
        /// <param name="eventLogName">Name of the target eventlog.</param>
        /// <param name="source">Name of the eventlog source.</param>
        /// <param name="message">Information to log.</param>
        /// <param name="eventType">Type of the eventlog-entry.</param>
        public static void LogInformationToEventLog(
            string eventLogName,
            string source,
            string message,
            EventLogEntryType eventType)
        {
            // The parameter order differs from LogInformationToNamedEventLog, which takes the
            // event type before the message.
            LogInformationToNamedEventLog(eventLogName, source, eventType, message);
        }

        /// <summary>
        /// Adds further Information to an eventlogentry and logs this
        /// entry to the given eventlog.
        /// </summary>
        /// <param name="eventLogName">Name of the target eventlog.</param>
        /// <param name="source">Name of the eventlog source.</param>
        /// <param name="message">Information to log.</param>
        /// <param name="eventType">Type of the eventlog-entry.</param>
        /// <param name="thread">This thread's context will included.</param>
        /// <param name="stack">Stack of the given </param>
        public static void LogInformationToApplicationEventLog(
            string eventLogName,
            string source,
            string message,
            EventLogEntryType eventType,
            Thread thread,
            StackTrace stack)
        {
            // The caller supplies the stack, so no thread is suspended here.
            string errorInfo = ExceptionHelper.StackTraceToText(message, thread, stack);
            LogInformationToNamedEventLog(eventLogName, source, eventType, errorInfo);
        }

        /// <summary>
        /// Adds further Information to an eventlogentry and logs this
        /// entry to the given eventlog.
        /// </summary>
        /// <param name="eventLogName">Name of the target eventlog.</param>
        /// <param name="source">Name of the eventlog source.</param>
        /// <param name="message">Information to log.</param>
        /// <param name="eventType">Type of the eventlog-entry.</param>
        /// <param name="thread">This thread's context will included.</param>
        public static void LogInformationToEventLog(
            string eventLogName,
            string source,
            string message,
            EventLogEntryType eventType,
            System.Threading.Thread thread)
        {
            // If thread is another thread, it is suspended briefly to read its stack.
            string errorInfo = ExceptionHelper.GetStackTraceFromThread(message, thread);
            LogInformationToNamedEventLog(eventLogName, source, eventType, errorInfo);
        }

        /// <summary>
        /// Adds further Information to an eventlogentry and logs
        /// this entry to the given eventlog.
        /// </summary>
        /// <param name="eventLogName">Name of the target eventlog.</param>
        /// <param name="source">Name of the eventlog source.</param>
        /// <param name="message">Information to log.</param>
        /// <param name="eventType">Type of the eventlog-entry.</param>
        /// <param name="exception">Exception, which will be logged.</param>
        public static void LogInformationToEventLog(
            string eventLogName,
            string source,
            string message,
            EventLogEntryType eventType,
            System.Exception exception)
        {
            // If exception is null, only the message is logged.
            string errorInfo = ExceptionHelper.GetStackTraceFromException(message, exception);
            LogInformationToNamedEventLog(eventLogName, source, eventType, errorInfo);
        }

        /// <summary>
        /// Logs an eventlogentry to the given source and
        /// eventlog.
        /// </summary>
        /// <param name="eventLogName">Name of the target eventlog.</param>
        /// <param name="source">Name of the eventlog source.</param>
        /// <param name="eventType">Type of the eventlog-entry.</param>
        /// <param name="message">Message of the eventlog-entry.</param>
        public static void LogInformationToNamedEventLog(
            string eventLogName,
            string source,
            EventLogEntryType eventType,
            string message)
        {
            try
            {
                // Everything below is inside the try, so any failure, including a null message,
                // falls back to console output.
                Process currentProcess = Process.GetCurrentProcess();
                string processName = currentProcess.ProcessName;
                string processAlias = ProcessAlias;
                // The 100 extra characters reserve room for the process and thread header lines
                // placed in front of the message.
                StringBuilder addedInformation = new StringBuilder(message.Length + 100);

                // Additionally include the thread name,
                // thread id, process name, process id and current step.
                Thread thisThread = Thread.CurrentThread;
                string threadName = thisThread.Name;

                // Header lines with no value are left out. ProcessId and ManagedThreadId are
                // always written.
                if (!string.IsNullOrEmpty(processName))
                {
                    addedInformation.Append("Process: ");
                    addedInformation.AppendLine(processName);
                }

                if (!string.IsNullOrEmpty(processAlias))
                {
                    addedInformation.Append("ProcessAlias: ");
                    addedInformation.AppendLine(processAlias);
                }

                addedInformation.Append("ProcessId: ");
                addedInformation.AppendLine(currentProcess.Id.ToString());
                currentProcess.Dispose();

                if (!string.IsNullOrEmpty(threadName))
                {
                    addedInformation.Append("ThreadName: ");
                    addedInformation.AppendLine(threadName);
                }

                addedInformation.Append("ManagedThreadId: ");
                addedInformation.AppendLine(thisThread.ManagedThreadId.ToString());
                addedInformation.Append(message);
                // The message now carries the header, so the console fallback also prints it if
                // the write below fails.
                message = addedInformation.ToString();
                // Creating an event source usually needs administrative rights. Without them this
                // throws, and the entry goes to the console instead.
                if (!EventLog.SourceExists(source))
                {
                    // The source is registered to eventLogName only when it does not exist yet. An
                    // existing source keeps the log it was first bound to.
                    EventLog.CreateEventSource(source, eventLogName);
                }

                EventLog.WriteEntry(source, message, eventType);
            }
            catch (Exception)
            {
                // We are totally screwed, since we can't log!
                // NOTE: The call to console can still cause an exception.
                try
                {
                    // This writes to the console, which may have no output when running as a
                    // service. Any failure here is ignored, so logging never throws to the caller.
                    Console.WriteLine(source + " " + eventType + ": " + message);
                }
                catch (Exception)
                {
                    // Ignore this exception.
                }
            }
        }
    }
}
