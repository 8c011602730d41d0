using Zentevik.EvvaVex.Public.Interfaces.Log;
using Zentevik.EvvaVex.Public.Interfaces.Log.Service;
using System;
namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Internal
{
    /// <summary>
    /// This internal class is our 'normalization' of a record. All writes eventually end up as this this simple abstract
    /// structure, the idea being that other methods can act upon that normalization as they see fit, (filter,
    /// log outputs, etc.)
    /// Note that it isn't very X-Platform friendly, but then we're not worried about that yet. Also, it appears to be
    /// complete at the moment, and not very friendly to add or remove params. For now that's considered ok.
    /// </summary>
    internal abstract class LogRecord
    {
        /// <summary>
        /// Fields are internal and can be changed after construction. DuplicateFilter appends to
        /// additionalInfo on records it has already kept.
        /// </summary>
        internal DateTime dateTime;

        internal LogType logType;

        internal EventType eventType;

        internal Severity severity;

        internal LogValue description;

        internal LogValue resolutionText;

        internal int threadID;

        internal string threadName;

        internal string stackTrace;

        internal string contextInfo;

        /// <summary>
        /// additionalInfo, dateTime and binaryData are not part of Similar, so records that differ
        /// only in these fields collapse as duplicates.
        /// </summary>
        internal string additionalInfo;

        internal byte[] binaryData;

        /// <summary>
        /// Saves the log entry in the given log.
        /// </summary>
        /// <param name="store">Log, where to save log entry.</param>
        internal abstract void Log(ILogStore store);

        /// <summary>
        /// This method compares two strings
        /// </summary>
        /// <param name="a">The first string to compare</param>
        /// <param name="b">The second</param>
        /// <returns>true if they are equal, or false if not</returns>
        internal static bool Equal(string a, string b)
        {
            // This also covers two nulls, which count as equal.
            if (object.ReferenceEquals(a, b))
            {
                return true;
            }

            if (a == null)
            {
                return false;
            }

            if (b == null)
            {
                return false;
            }

            // The comparison is ordinal: case and culture matter, so "A" and "a" differ.
            return string.CompareOrdinal(a, b) == 0;
        }

        /// <summary>
        /// This method compares two LogValues
        /// </summary>
        /// <param name="a">The first LogValue to compare</param>
        /// <param name="b">The second</param>
        /// <returns>true if they are equal, or false if not</returns>
        internal static bool Equal(LogValue a, LogValue b)
        {
            // Despite the summary in Similar, a LogValue must match on its list contents as well
            // as its identifier.
            if (a.Identifier != b.Identifier)
            {
                return false;
            }

            string[] la = a.List;
            string[] lb = b.List;
            // Two null lists count as equal, while a null list and an empty list do not.
            if (object.ReferenceEquals(la, lb))
            {
                return true;
            }
            else if (la == null)
            {
                return false;
            }
            else if (lb == null)
            {
                return false;
            }
            else if (la.Length == lb.Length)
            {
                // Entries are compared in order, so the same strings in a different order are not
                // equal.
                for (int i = 0; i < la.Length; i++)
                {
                    if (!LogRecord.Equal(la[i], lb[i]))
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether two records are similar.
        ///
        /// The criteria is that all fields (like originatorID, eventID...)
        /// are effectively equal. LogValues being an exception, which are equal
        /// when their identifiers match.
        /// </summary>
        /// <param name="other">The other record to compare to this one.</param>
        /// <returns>True if the records should be considered similar, or false if not.</returns>
        internal virtual bool Similar(LogRecord other)
        {
            // The caller must pass a non-null other. The derived overrides check the type and null
            // before calling this.
            return
                (this.logType == other.logType) &&
                (this.eventType == other.eventType) &&
                (this.severity == other.severity) &&
                (this.threadID == other.threadID) &&
                LogRecord.Equal(this.threadName, other.threadName) &&
                LogRecord.Equal(this.description, other.description) &&
                LogRecord.Equal(this.resolutionText, other.resolutionText) &&

                // Now compare the files we didn't check before .. we take the string comparison in the hope that
                // these are going to be the same string(s) if they are the same class/line, as they may be
                // coming from the same stringtable or constants string collection.
                LogRecord.Equal(this.stackTrace, other.stackTrace) &&
                LogRecord.Equal(this.contextInfo, other.contextInfo);
        }
    }
}
