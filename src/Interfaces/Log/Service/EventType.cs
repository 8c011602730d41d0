namespace Zentevik.EvvaVex.Public.Interfaces.Log.Service
{
    /// <summary>
    /// The outcome of the logged event. The writers replace the caller's value when an exception
    /// is given.
    /// </summary>
    public enum EventType
    {
        Success,
        Failed,
        Technical,
        System,
    }
}
