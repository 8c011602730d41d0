namespace Zentevik.EvvaVex.Public.Interfaces.Log
{
    /// <summary>
    /// The log level configured for an originator.
    /// </summary>
    public enum LogLevel
    {
        Error,
        Warn,
        Debug,
    }
}
