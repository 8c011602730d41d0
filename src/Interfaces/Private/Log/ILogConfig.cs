namespace Zentevik.EvvaVex.Private.Interfaces.Log
{
    using Zentevik.EvvaVex.Public.Interfaces.Log;

    /// <summary>
    /// The logging configuration that <c>LogConfig</c> delegates to.
    /// </summary>
    public interface ILogConfig
    {
        /// <summary>
        /// Gets the trace folder, where the log files and settings live.
        /// </summary>
        string TraceLocation { get; }

        /// <summary>
        /// Returns the log level set for an originator.
        /// </summary>
        LogLevel GetLogLevel(string originatorID);

        /// <summary>
        /// Returns whether stack traces are logged for an originator.
        /// </summary>
        bool StackTraceIsOn(string originatorID);
    }
}
