namespace Zentevik.EvvaVex.Public.Interfaces.Log
{
    using System;
    using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

    /// <summary>
    /// The receiver at the end of the logging pipeline, which keeps each record.
    /// </summary>
    public interface ILogStore
    {
        /// <summary>
        /// Stores a record with integer identifiers.
        /// </summary>
        void Store(
            int originatorID,
            int eventID,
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
            byte[] binaryData);

        /// <summary>
        /// Stores a record with string identifiers.
        /// </summary>
        void Store(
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
            byte[] binaryData);
    }
}
