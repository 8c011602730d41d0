// Stand-in for the private base assembly Zentevik.EvvaVex.Private.Base.Utilities, which is not
// part of this repository: just enough for the logging toolkit to run.
namespace Zentevik.EvvaVex.Private.Base.Utilities.Log
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using Zentevik.EvvaVex.Public.Interfaces.Log;
    using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

    /// <summary>
    /// Appends each record as one line to public-services-process-log.csv in the trace folder.
    /// Fields are separated by ';', and a line break inside a field is written as "\n".
    /// </summary>
    public class FileLogStore : ILogStore
    {
        private readonly StreamWriter writer;

        /// <summary>
        /// Initializes a new instance, opening the file so that others can read it meanwhile.
        /// </summary>
        public FileLogStore()
        {
            string path = Path.Combine(new LogConfig().TraceLocation, "public-services-process-log.csv");
            this.writer = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete));
            this.writer.AutoFlush = true;
        }

        public void Store(int originatorID, int eventID, DateTime dateTime, LogType logType, EventType eventType, Severity severity, LogValue description, LogValue resolutionText, int threadID, string threadName, string stackTrace, string contextInfo, string additionalInfo, byte[] binaryData)
        {
            this.Store(originatorID.ToString(CultureInfo.InvariantCulture), eventID.ToString(CultureInfo.InvariantCulture), dateTime, logType, eventType, severity, description, resolutionText, threadID, threadName, stackTrace, contextInfo, additionalInfo, binaryData);
        }

        public void Store(string originatorID, string eventID, DateTime dateTime, LogType logType, EventType eventType, Severity severity, LogValue description, LogValue resolutionText, int threadID, string threadName, string stackTrace, string contextInfo, string additionalInfo, byte[] binaryData)
        {
            string[] fields =
            {
                dateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture),
                originatorID,
                eventID,
                logType.ToString(),
                eventType.ToString(),
                severity.ToString(),
                Text(description),
                Text(resolutionText),
                threadID.ToString(CultureInfo.InvariantCulture),
                threadName,
                stackTrace,
                contextInfo,
                additionalInfo,
                (binaryData == null ? 0 : binaryData.Length).ToString(CultureInfo.InvariantCulture),
            };

            StringBuilder line = new StringBuilder();
            for (int i = 0; i < fields.Length; i++)
            {
                line.Append(i == 0 ? string.Empty : ";").Append((fields[i] ?? string.Empty).Replace("\r\n", "\\n").Replace("\n", "\\n"));
            }

            this.writer.WriteLine(line.ToString());
        }

        /// <summary>
        /// Writes a value as its identifier followed by its list entries, separated by '|'.
        /// </summary>
        private static string Text(LogValue value)
        {
            string text = value.Identifier.ToString(CultureInfo.InvariantCulture);
            return value.List == null ? text : text + "|" + string.Join("|", value.List);
        }
    }
}
