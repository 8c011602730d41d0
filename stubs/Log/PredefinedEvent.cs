// Stand-in for the private base assembly Zentevik.EvvaVex.Private.Base.Utilities, which is not
// part of this repository: just enough for the logging toolkit to run.
namespace Zentevik.EvvaVex.Private.Base.Utilities.Log
{
    using Zentevik.EvvaVex.Private.Interfaces.Log.IDResolver;
    using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

    /// <summary>
    /// One predefined event, as listed in PredefinedMessages.txt.
    /// </summary>
    internal class PredefinedEvent : IEvent
    {
        internal PredefinedEvent(LogType logType, EventType eventType, Severity severity)
        {
            this.LogType = logType;
            this.EventType = eventType;
            this.Severity = severity;
        }

        public LogType LogType { get; private set; }

        public EventType EventType { get; private set; }

        public Severity Severity { get; private set; }
    }
}
