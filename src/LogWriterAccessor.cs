/*
 * Adapts the ILogging interface onto LogWriterInt. Each method forwards originator, eventId and
 * description to one of the Statistical, Standard or Trace channels, at a fixed level (Info,
 * Warning, Error or Fatal) and with a fixed EventType. The class holds no state, so any instance
 * behaves the same.
 */
using Zentevik.EvvaVex.Public.Interfaces.Log;
using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging
{
    public class LogWriterAccessor : ILogging
    {

        public void LogCancelled(int originator, int eventId, string threadName, string description)
        {
            LogWriterInt.Statistical.Info(originator, eventId, EventType.Success, description);
        }

        /// <summary>
        /// Logs at Error level on the Standard channel, marked Failed. LogNonRecoverableError and
        /// LogTestError map to exactly the same call.
        /// </summary>
        public void LogFailed(int originator, int eventId, string threadName, string description)
        {
            LogWriterInt.Standard.Error(originator, eventId, EventType.Failed, description);
        }

        /// <summary>
        /// The only method here that uses the Fatal level.
        /// </summary>
        public void LogFatalError(int originator, int eventId, string threadName, string description)
        {
            LogWriterInt.Standard.Fatal(originator, eventId, EventType.Failed, description);
        }

        /// <summary>
        /// Sends an Info record to the Trace channel, while LogInfoAlways sends the same record to
        /// Standard.
        /// </summary>
        public void LogInfo(int originator, int eventId, string threadName, string description)
        {
            LogWriterInt.Trace.Info(originator, eventId, EventType.Success, description);
        }

        public void LogInfoAlways(int originator, int eventId, string threadName, string description)
        {
            LogWriterInt.Standard.Info(originator, eventId, EventType.Success, description);
        }

        public void LogNonRecoverableError(int originator, int eventId, string threadName, string description)
        {
            LogWriterInt.Standard.Error(originator, eventId, EventType.Failed, description);
        }

        /// <summary>
        /// Statistics and successes share one mapping: Info level on the Statistical channel with
        /// EventType.Success.
        /// </summary>
        public void LogStatistics(int originator, int eventId, string threadName, string description)
        {
            LogWriterInt.Statistical.Info(originator, eventId, EventType.Success, description);
        }

        public void LogSuccess(int originator, int eventId, string threadName, string description)
        {
            LogWriterInt.Statistical.Info(originator, eventId, EventType.Success, description);
        }

        public void LogTestError(int originator, int eventId, string threadName, string description)
        {
            LogWriterInt.Standard.Error(originator, eventId, EventType.Failed, description);
        }

        public void LogTestSuccess(int originator, int eventId, string threadName, string description)
        {
            LogWriterInt.Standard.Info(originator, eventId, EventType.Success, description);
        }

        /// <summary>
        /// Recoverable user errors and warnings both become Standard-channel warnings with
        /// EventType.Failed.
        /// </summary>
        public void LogUserRecoverableError(int originator, int eventId, string threadName, string description)
        {
            LogWriterInt.Standard.Warning(originator, eventId, EventType.Failed, description);
        }
        public void LogWarning(int originator, int eventId, string threadName, string description)
        {
            LogWriterInt.Standard.Warning(originator, eventId, EventType.Failed, description);
        }
    }
}
