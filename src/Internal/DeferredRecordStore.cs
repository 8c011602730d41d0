namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Internal
{
    using System.Collections.Generic;

    /// <summary>
    /// A <see cref="RecordStore"/> that can store records before a next <see cref="RecordStore"/> is defined.
    ///
    /// Since logging can start during service start-up, the actual log store (which typically uses services)
    /// may not be available yet at that time. Therefore log records are kept in a <see cref="DeferredRecordStore"/>
    /// in that case. When the log store is eventualy defined, the deferred records are passed to that.
    /// </summary>
    internal class DeferredRecordStore : RecordStore
    {
        /// <summary>
        /// Stays null until NextStore is assigned. While it is null, every record is buffered.
        /// </summary>
        private RecordStore store;
        /// <summary>
        /// Holds records that arrive before a next store exists. It is set to null once flushed, so
        /// it is only ever flushed once.
        /// </summary>
        private List<LogRecord> deferredRecords = new List<LogRecord>(100);

        /// <summary>
        /// Stores the specified log record.
        /// </summary>
        /// <param name="record">The record.</param>
        internal override void Store(LogRecord record)
        {
            // Once a next store is set, records pass straight through and are no longer buffered.
            if (this.store != null)
            {
                this.store.Store(record);
            }
            else
            {
                // We're buffered, wait until next store becomes available.
                this.deferredRecords.Add(record);
            }
        }

        /// <summary>
        /// Gets/Sets the next store.
        /// </summary>
        internal RecordStore NextStore
        {
            get
            {
                return this.store;
            }

            set
            {
                // The store is assigned before the buffer is replayed. If it were assigned after,
                // records would be replayed to the old value.
                this.store = value;
                // This is null after the first assignment, so setting a new store later moves no
                // records to it.
                if (this.deferredRecords != null)
                {
                    for (int i = 0; i < this.deferredRecords.Count; i++)
                    {
                        // Buffered records are replayed in arrival order. A null value here would
                        // fail on the first buffered record.
                        this.store.Store(this.deferredRecords[i]);
                    }

                    // Releases the buffer. Store never adds to it again because the store field is
                    // now set.
                    this.deferredRecords = null;
                }
            }
        }
    }
}
