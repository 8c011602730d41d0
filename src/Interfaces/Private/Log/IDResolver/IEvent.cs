namespace Zentevik.EvvaVex.Private.Interfaces.Log.IDResolver
{
    using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

    /// <summary>
    /// A predefined event: how a record with its IDs is logged.
    /// </summary>
    public interface IEvent
    {
        /// <summary>
        /// Gets the log type.
        /// </summary>
        LogType LogType { get; }

        /// <summary>
        /// Gets the event type.
        /// </summary>
        EventType EventType { get; }

        /// <summary>
        /// Gets the severity.
        /// </summary>
        Severity Severity { get; }
    }
}
