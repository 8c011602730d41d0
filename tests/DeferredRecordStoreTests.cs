/*
 * Checks that DeferredRecordStore holds records given to Store while it has no next store. Once
 * NextStore is set, the held records must be handed on in arrival order, and later records must
 * pass straight through. The next store is a PersistentRecordStore with a recording ILogStore
 * added, so each outcome is read from the event IDs the recorder received.
 */
namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Tests
{
    using System;
    using System.Collections.Generic;
    using Xunit;
    using Zentevik.EvvaVex.Public.Interfaces.Log;
    using Zentevik.EvvaVex.Public.Interfaces.Log.Service;
    using Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Internal;

    /// <summary>
    /// The deferred store holds records until the next store exists.
    /// </summary>
    public class DeferredRecordStoreTests
    {
        [Fact]
        public void HeldRecordsReachTheNextStoreInOrderAndLaterOnesPassStraightThrough()
        {
            RecordingLogStore sink = new RecordingLogStore();
            PersistentRecordStore persistent = new PersistentRecordStore();
            // The recorder only sees records after PersistentRecordStore passes them on through
            // this added store.
            persistent.Add(sink);
            DeferredRecordStore deferred = new DeferredRecordStore();

            deferred.Store(Record(1));
            deferred.Store(Record(2));
            Assert.Empty(sink.EventIDs);

            // Setting the property alone must flush the held records, since the next assertion
            // follows without another Store call.
            deferred.NextStore = persistent;
            Assert.Equal(new[] { 1, 2 }, sink.EventIDs);

            deferred.Store(Record(3));
            Assert.Equal(new[] { 1, 2, 3 }, sink.EventIDs);
        }

        private static LogRecord Record(int eventID)
        {
            // Only the event ID differs between records. LogValue(-1) has no identifier and no
            // list, and the thread name and text fields are null.
            return new LogRecordInt(1, eventID, DateTime.Now, LogType.Standard, EventType.Success, Severity.Info, new LogValue(-1), new LogValue(-1), 1, null, null, null, null, null);
        }

        /// <summary>
        /// Keeps the event IDs of the records it is given.
        /// </summary>
        private class RecordingLogStore : ILogStore
        {
            /// <summary>
            /// A List keeps arrival order, so Assert.Equal checks the sequence as well as the
            /// contents.
            /// </summary>
            internal List<int> EventIDs { get; } = new List<int>();

            public void Store(int originatorID, int eventID, DateTime dateTime, LogType logType, EventType eventType, Severity severity, LogValue description, LogValue resolutionText, int threadID, string threadName, string stackTrace, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                this.EventIDs.Add(eventID);
            }

            public void Store(string originatorID, string eventID, DateTime dateTime, LogType logType, EventType eventType, Severity severity, LogValue description, LogValue resolutionText, int threadID, string threadName, string stackTrace, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                // Throwing here makes the test fail if an integer record is routed to the string
                // overload.
                throw new NotSupportedException();
            }
        }
    }
}
