using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using Zentevik.EvvaVex.Private.Interfaces.Log;
using Zentevik.EvvaVex.Public.Interfaces.Log;
using Zentevik.EvvaVex.Public.Interfaces.Log.Service;
using Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Internal;

namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging
{
    /// <summary>
    /// Central configuration class for the log component
    /// </summary>
    public static class LogConfig
    {
        /// <summary>
        /// Temporarily made accessible to test code in the repository
        /// </summary>
        internal static ILogConfig logConfig;

        /// <summary>
        /// As the name says
        /// </summary>
        static LogConfig()
        {
            // Every LogConfig member delegates to this instance, so a failure or null result here
            // leaves the whole class unusable for the rest of the process.
            logConfig = (ILogConfig)Factory.Instance.CreateInstance("ILogConfig");
        }

        /// <summary>
        /// Returns whether or not the provided originatorID is configured to write log events on exactly
        /// the level 'level'.
        /// </summary>
        /// <param name="level">The required level</param>
        /// <param name="originatorID">The originatorID for which to test the level</param>
        /// <returns>whether or not the provided originatorID has the level 'level'</returns>
        public static bool IsOn(LogLevel level, string originatorID)
        {
            // Only an exact match counts: a source set to a more detailed level reports false for
            // a less detailed one, so this is not a threshold check.
            return GetLogLevel(originatorID) == level;
        }

        /// <summary>
        /// Returns the log level set for the provided originatorID
        /// </summary>
        /// <param name="originatorID">the originatorID to test</param>
        /// <returns>its logLevel, error, warn or debug</returns>
        public static LogLevel GetLogLevel(string originatorID)
        {
            return logConfig.GetLogLevel(originatorID);
        }

        /// <summary>
        /// Returns whether stacktraces are logged for events with a certain originatorID
        /// </summary>
        /// <param name="originatorID">the originatorID to test</param>
        /// <returns>true if stacktraces for this originatorID are logged</returns>
        public static bool StackTraceIsOn(string originatorID)
        {
            return logConfig.StackTraceIsOn(originatorID);
        }

        /// <summary>
        /// Returns the directory in which trace files are stored. There are a number of such files:
        /// public-services-process-log.csv.loggingqueue.<br />
        /// system-error-log.<br />
        /// statistical-log.<br />
        /// debug-log.<br />
        /// trace-log .<br />
        /// Log settings file.
        /// </summary>
        public static string TraceLocation
        {
            get { return logConfig.TraceLocation; }
        }
    }

    /// <summary>
    /// Groups log type & eventType
    /// </summary>
    public struct MessageType
    {
        /// <summary>
        /// logtype: EventTrace etc.
        /// </summary>
        public LogType logType;

        /// <summary>
        /// eventType: Failed, Cancelled etc.
        /// </summary>
        public EventType eventType;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="lgType"></param>
        /// <param name="evtType"></param>
        public MessageType(LogType lgType, EventType evtType)
        {
            logType = lgType;
            eventType = evtType;
        }
    }

    /// <summary>
    /// Entry point for all stored records. Writers always go through recordStore under lockObject,
    /// so records logged before the persistent store exists are held back rather than lost.
    /// </summary>
    internal static class LogWriter
    {
        /// <summary>
        /// Being false, the duplicate filter is never built and duplicateFilter stays null; both
        /// branches that use it must test this same flag.
        /// </summary>
        private static bool UseDuplicateFilter = false;
        internal static object lockObject;
        internal static DeferredRecordStore deferredRecordStore;
        internal static DuplicateFilter duplicateFilter;
        internal static PersistentRecordStore persistentStore;
        internal static RecordStore recordStore;

        static LogWriter()
        {
            // Prepare for logging

            // The LogWriter class is static and some initialization has to be performed. This gets quite complex because:
            // a) Cyclic dependencies must be avoided, ie nothing can be used which needs logging itself
            // b) Logging must be possible really soon (otherwise other classes which initialize themselves during construction have no 
            //    logger available) even though the logging sub system needs some time to initialize itself.

            lockObject = new object();

            // The outer handler only covers building the pipeline and queuing the work item;
            // failures inside the background delegate are reported by its own handlers.
            try
            {
                // ================== Compose result processing pipeline ==================

                // Construct delay store that will hold all logged records received before the configured store for storing records
                // has been retrieved from the factory
                deferredRecordStore = new DeferredRecordStore();

                // Construct result processing pipeline
                if (UseDuplicateFilter)
                {
                    // The filter sits in front of the deferred store, so records pass filter, then
                    // deferral, then the persistent store.
                    duplicateFilter = new DuplicateFilter();
                    duplicateFilter.NextStore = deferredRecordStore;
                }

                if (UseDuplicateFilter)
                {
                    recordStore = duplicateFilter;
                }
                else
                {
                    // Without the filter, callers write straight into the deferred store until the
                    // background work swaps in the persistent store.
                    recordStore = deferredRecordStore;
                }

                // Create the configured receiver (file, event log) in the background
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        // Created on a pool thread so the static constructor returns at once;
                        // logging calls made meanwhile land in the deferred store.
                        var logStore = (ILogStore)Factory.Instance.CreateInstance("ILogStore");

                        // On null the pipeline is never re-pointed, so records stay in the
                        // deferred store for the life of the process.
                        if (null != logStore)
                        {
                            persistentStore = new PersistentRecordStore();
                            persistentStore.Add(logStore);

                            // Assign this store to the pipeline and clean up the DelayStore
                            lock (lockObject)
                            {
                                // Re-pointing and clearing happen under the same lock that writers
                                // hold, so no record can arrive between the deferred store
                                // forwarding and its reference being dropped.
                                deferredRecordStore.NextStore = persistentStore;

                                if (UseDuplicateFilter)
                                {
                                    duplicateFilter.NextStore = persistentStore;
                                }
                                else
                                {
                                    // New records now skip the deferred store; only its backlog is
                                    // forwarded through NextStore.
                                    recordStore = persistentStore;
                                }

                                // Dropping the reference is safe because recordStore or the filter
                                // no longer point at the deferred store.
                                deferredRecordStore = null;
                            }
                        }
                        else
                        {
                            // The system event log is used because the logging pipeline itself is
                            // unavailable at this point.
                            EventLogHelper.LogInformationToNamedEventLog(EventLogHelper.ApplicationEventLogName,
                                "PMW",
                                System.Diagnostics.EventLogEntryType.Error,
                                "Unable to create instance of ILogStore, logging not possible. [CreateInstance returned null]");
                        }
                    }
                    catch (Exception ex)
                    {
                        EventLogHelper.LogInformationToNamedEventLog(EventLogHelper.ApplicationEventLogName,
                                "PMW",
                                System.Diagnostics.EventLogEntryType.Error,
                                "Unable to create instance of ILogStore, logging not possible. [Exception " + ex.Message + "]");
                    }
                });
            }
            catch (Exception ex)
            {
                // we use a trace operation to log the exception information.
                Trace.TraceError("LogWriter: LogStore creation failed : " + ex.Message);
            }
        }

        /// <summary>
        /// Returns a stacktrace for weird events, exceptions and NeedsStackTrace MessageTypes
        /// </summary>
        /// <param name="severity"></param>
        /// <param name="eventType"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetStackTrace(Severity severity, EventType eventType, Exception exception)
        {
            string stackTrace = string.Empty;

            // Any warning or worse gets a full trace, with or without an exception. Example: a
            // Warn record with no exception gets the prefix and the current thread's stack.
            if (Severity.Error == severity || Severity.Fatal == severity || Severity.LogicError == severity
                || Severity.Warn == severity || ExceptionHelper.ExceptionNeedsLog(exception))
            {
                stackTrace = "ExceptionNeedsStack:";
                if (exception != null)
                {
                    stackTrace += ExceptionHelper.GetStackTraceFromException(null, exception);
                }

                stackTrace += Environment.NewLine;

                // Skipping two frames leaves out this method and the store overload, which are
                // both marked NoInlining so the count stays correct.
                stackTrace += ExceptionHelper.StackTraceToText("Current Thread:",
                    Thread.CurrentThread,
                    new StackTrace(2, ExceptionHelper.UseSymbolInformation));
            }
            else if (EventType.Failed == eventType && exception != null)
            {
                // If this is a failed event with an exception, always add a stack trace
                stackTrace += ExceptionHelper.GetStackTraceFromException(null, exception);
            }

            // Empty when neither branch applies, for example an Info success with no exception.
            return stackTrace;
        }

        /// <summary>
        /// Stores a LogRecord with an int originatorID and eventID. Thread, context and stack info are added automatically.
        /// </summary>
        /// <param name="originatorID">the logging originator</param>
        /// <param name="eventID">the log record eventID</param>
        /// timestamp is calculated when storing the log item.
        /// <param name="logType"></param>
        /// <param name="eventType"></param>
        /// <param name="severity"></param>
        /// <param name="description">description, can be null</param>
        /// <param name="resolutionText">resolution text, can be null</param>
        /// <param name="exp">exception of which the stacktrace is included in the log item, can be null or no exception</param>
        /// <param name="contextInfo">context info, can be null</param>
        /// <param name="additionalInfo">additional info, can be null. should contain (some) value and data length</param>
        /// <param name="binaryData">binary data, can be null</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void store(int originatorID,
            int eventID,
            LogType logType,
            EventType eventType,
            Severity severity,
            LogValue description,
            LogValue resolutionText,
            Exception exp,
            string contextInfo,
            string additionalInfo,
            byte[] binaryData)
        {
            // The timestamp is taken before waiting for the lock, so it reflects the call time
            // rather than when the lock was obtained.
            DateTime ts = TimeStamp.Now;

            lock (lockObject)
            {
                // The stack is captured inside the lock on the calling thread, so the thread id,
                // name and stack all describe the caller.
                recordStore.Store(new LogRecordInt(originatorID,
                    eventID,
                    ts,
                    logType,
                    eventType,
                    severity,
                    description,
                    resolutionText,
                    Thread.CurrentThread.ManagedThreadId,
                    Thread.CurrentThread.Name,
                    GetStackTrace(severity, eventType, exp),
                    contextInfo,
                    additionalInfo,
                    binaryData));
            }
        }

        /// <summary>
        /// Stores a LogRecord with an string originatorID and eventID. Thread, context and stack info are added automatically
        /// </summary>
        /// <param name="originatorID">the logging originator</param>
        /// <param name="eventID">the log record eventID</param>
        /// <param name="logType"></param>
        /// <param name="eventType"></param>
        /// <param name="severity"></param>
        /// <param name="description">description, can be null</param>
        /// <param name="resolutionText">resolution text, can be null</param>
        /// <param name="exp">exception of which the stacktrace is included in the log item, can be null or no exception</param>
        /// <param name="contextInfo">context info, can be null</param>
        /// <param name="additionalInfo">additional info binary data object will be converted reflection using reflection and stored as string, can be null</param>
        /// <param name="binaryData">binary data, can be null</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void store(string originatorID,
            string eventID,
            LogType logType,
            EventType eventType,
            Severity severity,
            LogValue description,
            LogValue resolutionText,
            Exception exp,
            string contextInfo,
            string additionalInfo,
            byte[] binaryData)
        {
            DateTime ts = TimeStamp.Now;

            lock (lockObject)
            {
                recordStore.Store(new LogRecordString(originatorID,
                    eventID,
                    ts,
                    logType,
                    eventType,
                    severity,
                    description,
                    resolutionText,
                    Thread.CurrentThread.ManagedThreadId,
                    Thread.CurrentThread.Name,
                    GetStackTrace(severity, eventType, exp),
                    contextInfo,
                    additionalInfo,
                    binaryData));
            }
        }

        /// <summary>
        /// Stores a LogRecord with a string originatorID and eventID and a given timestamp. Thread, context and stack info are added automatically
        /// </summary>
        /// <param name="originatorID"></param>
        /// <param name="eventID"></param>
        /// <param name="timeStamp"></param>
        /// <param name="logType"></param>
        /// <param name="eventType"></param>
        /// <param name="severity"></param>
        /// <param name="description"></param>
        /// <param name="resolutionText"></param>
        /// <param name="exp"></param>
        /// <param name="contextInfo"></param>
        /// <param name="additionalInfo"></param>
        /// <param name="binaryData"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void store(string originatorID,
            string eventID,
            DateTime timeStamp,
            LogType logType,
            EventType eventType,
            Severity severity,
            LogValue description,
            LogValue resolutionText,
            Exception exp,
            string contextInfo,
            string additionalInfo,
            byte[] binaryData)
        {
            // This overload keeps the caller's timestamp, for records whose time is fixed
            // elsewhere.
            lock (lockObject)
            {
                recordStore.Store(new LogRecordString(originatorID,
                    eventID,
                    timeStamp,
                    logType,
                    eventType,
                    severity,
                    description,
                    resolutionText,
                    Thread.CurrentThread.ManagedThreadId,
                    Thread.CurrentThread.Name,
                    GetStackTrace(severity, eventType, exp),
                    contextInfo,
                    additionalInfo,
                    binaryData));
            }
        }

        /// <summary>
        /// Leaves desc unchanged when exception is null. Because desc is passed by ref, the append
        /// reaches the caller's copy of the value.
        /// </summary>
        internal static void AddExceptionToDescription(ref LogValue desc, Exception exception)
        {
            if (null != exception)
            {
                desc.AppendString(ExceptionHelper.GetMessageFromException(null, exception));
            }
        }
    }
}
