namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Internal
{
    /// <summary>
    /// An abstract base class of all classes that store LogRecords such as raw ILogStore implementations, or other
    /// trasparent mechanisms for altering the path of log records through the system such as the duplicate filter, etc.
    /// </summary>
    internal abstract class RecordStore
    {
        /// <summary>
        /// Stores the specified record.
        /// </summary>
        /// <param name="record">The record to store.</param>
        internal abstract void Store(LogRecord record);
    }
}
