namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Internal
{
    using Zentevik.EvvaVex.Public.Interfaces.Log;
    using Zentevik.EvvaVex.Public.Interfaces.Log.Service;
    using System;

    /// <summary>
    /// A record for a log entry with string identifiers.
    /// </summary>
    internal sealed class LogRecordString : LogRecord
    {
        private string originatorID;
        private string eventID;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogRecordString"/> class.
        /// </summary>
        /// <param name="originatorID">The originator ID.</param>
        /// <param name="eventID">The event ID.</param>
        /// <param name="dateTime">The date time.</param>
        /// <param name="logType">Type of the log.</param>
        /// <param name="eventType">Type of the event.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="description">The description.</param>
        /// <param name="resolutionText">The resolution text.</param>
        /// <param name="threadID">The thread ID.</param>
        /// <param name="threadName">Name of the thread.</param>
        /// <param name="stackTrace">The stack trace.</param>
        /// <param name="contextInfo">The context info.</param>
        /// <param name="additionalInfo">The additional info.</param>
        /// <param name="binaryData">The binary data.</param>
        internal LogRecordString(
            string originatorID,
            string eventID,
            DateTime dateTime,
            LogType logType,
            EventType eventType,
            Severity severity,
            LogValue description,
            LogValue resolutionText,
            int threadID,
            string threadName,
            string stackTrace,
            string contextInfo,
            string additionalInfo,
            byte[] binaryData)
        {
            this.originatorID = originatorID;
            this.eventID = eventID;
            this.dateTime = dateTime;
            this.logType = logType;
            this.eventType = eventType;
            this.severity = severity;
            this.description = description;
            this.resolutionText = resolutionText;
            this.threadID = threadID;
            this.threadName = threadName;
            this.stackTrace = stackTrace;
            this.contextInfo = contextInfo;
            this.additionalInfo = additionalInfo;
            this.binaryData = binaryData;
        }

        /// <summary>
        /// This method logs the record to the given log store, handling string IDs.
        /// </summary>
        /// <param name="store">The log to store this record in.</param>
        internal override void Log(ILogStore store)
        {
            // The string IDs are passed unchanged, null included. The store overload chosen is the
            // string one.
            store.Store(
                this.originatorID,
                this.eventID,
                this.dateTime,
                this.logType,
                this.eventType,
                this.severity,
                this.description,
                this.resolutionText,
                this.threadID,
                this.threadName,
                this.stackTrace,
                this.contextInfo,
                this.additionalInfo,
                this.binaryData);
        }

        /// <summary>
        /// Determines whether two records are similar.
        ///
        /// The criteria is that all fields (like originatorID, eventID...)
        /// are effectively equal. Strings are an exception, which are equal
        /// ordinally, and LogValues, which are equal when their identifiers match.
        /// </summary>
        /// <param name="other">The other record, which is already known to be of the same class.</param>
        /// <returns>True if the records are effectively the same, or false if not.</returns>
        internal override bool Similar(LogRecord other)
        {
            // Records with integer IDs, and null, are never similar to a string-ID record.
            LogRecordString rs = other as LogRecordString;
            // IDs are compared ordinally, and two null IDs count as equal, before the shared
            // fields are checked.
            return (rs != null) && LogRecord.Equal(this.originatorID, rs.originatorID) && LogRecord.Equal(this.eventID, rs.eventID) && base.Similar(other);
        }
    }
}
