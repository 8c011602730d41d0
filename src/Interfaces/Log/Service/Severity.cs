namespace Zentevik.EvvaVex.Public.Interfaces.Log.Service
{
    /// <summary>
    /// The severity of a log record. The writers fix it through the method name.
    /// </summary>
    public enum Severity
    {
        DebugLow,
        DebugHigh,
        Info,
        Warning,
        Error,
        Fatal,
        LogicError,
        Hazard,

        /// <summary>
        /// The same value as <see cref="Warning"/>: the writers store Warning, and the stack trace
        /// rule tests Warn.
        /// </summary>
        Warn = Warning,
    }
}
