namespace Zentevik.EvvaVex.Private.Interfaces.Log.IDResolver
{
    /// <summary>
    /// Looks up predefined events by originator and event ID.
    /// </summary>
    public interface IPredefinedMessageResolver
    {
        /// <summary>
        /// Returns the predefined event of an originator and event ID.
        /// </summary>
        /// <returns>The event, or null for a pair that is not defined.</returns>
        IEvent GetResolvedEvent(string originatorID, string eventID);
    }
}
