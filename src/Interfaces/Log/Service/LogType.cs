namespace Zentevik.EvvaVex.Public.Interfaces.Log.Service
{
    /// <summary>
    /// The kind of log a record belongs to. Each nested writer class fixes one of these.
    /// </summary>
    public enum LogType
    {
        Standard,
        Service,
        ServiceStandard,
        Statistical,
        Trace,
        ExecSummary,
    }
}
