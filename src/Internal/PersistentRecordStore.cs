namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Internal
{
    using Zentevik.EvvaVex.Public.Interfaces.Log;
    using System.Collections.Generic;

    /// <summary>
    /// This class is a RecordStore that allows stores of a particular LogStore type to be active at a time, synced with the
    /// log service itself. This way it can have a set of stores, and drop or add stores when required by the log init/shutdown processes.
    /// </summary>
    internal class PersistentRecordStore : RecordStore
    {
        /// <summary>
        /// Logs the specified record.
        /// </summary>
        /// <param name="record">The Record.</param>
        internal override void Store(LogRecord record)
        {
            // Stores are called in the order they were added. An exception from one store stops
            // delivery to the ones after it.
            for (int i = 0; i < this.stores.Count; i++)
            {
                // We're logging to this log.
                record.Log(this.stores[i]);
            }
        }

        /// <summary>
        /// List to hold all the LogStores, new ones are added here.
        /// </summary>
        private List<ILogStore> stores = new List<ILogStore>(3);

        /// <summary>
        /// Add in a new log to the list of logs managed by the record store.
        /// </summary>
        /// <param name="store">the new log to add </param>
        internal void Add(ILogStore store)
        {
            // Duplicates are not checked, so a store added twice receives every record twice.
            this.stores.Add(store);
        }

        /// <summary>
        /// Remove a log from the list of logs managed by the record store.
        /// </summary>
        /// <param name="store">The log to remove from the store</param>
        internal void Remove(ILogStore store)
        {
            // Only the first occurrence is removed. Removing a store that is not in the list does
            // nothing.
            this.stores.Remove(store);
        }
    }
}
