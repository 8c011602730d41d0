namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Internal
{
    using System;

    /// <summary>
    /// A <see cref="RecordStore"/> that filters consequetive duplicates.
    ///
    /// The class checks the last three records- records in the order they were added.
    /// Whenever it detects a duplicate, it just increments its repetition count.
    /// When a record comes which is not a duplicate, the filter stores the duplicate count
    /// and then the record.
    /// </summary>
    internal class DuplicateFilter : RecordStore
    {
        /// <summary>
        /// Index of the ring slot that the next non-duplicate record overwrites. It cycles 0, 1, 2,
        /// 0, ...
        /// </summary>
        private int current = 0;
        /// <summary>
        /// Size of the ring of recent records compared against each new record.
        /// </summary>
        private static int RecordCount = 3;
        private LogRecord[] recent = new LogRecord[RecordCount];
        /// <summary>
        /// Counts how many later similar records were swallowed into each slot. This is parallel to
        /// recent.
        /// </summary>
        private int[] repetitions = new int[RecordCount];
        private RecordStore store;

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
                this.store = value;
            }
        }

        /// <summary>
        /// Stores the specified log record.
        /// </summary>
        /// <param name="record">The record.</param>
        internal override void Store(LogRecord record)
        {
            // The filter must have NextStore set before the first Store call; every path that
            // stores a record uses it.
            LogRecord r;
            int i;

            // Find out whether the new record is similar to the old ones.
            // The candidates are all the recent ones, which we cache.
            for (i = 0; i < DuplicateFilter.RecordCount; i++)
            {
                r = this.recent[i];
                // Empty slots hold null. The Similar overrides return false for null through their
                // 'as' cast, so empty slots never match.
                if (record.Similar(r))
                {
                    // If so replace the old one with the new one, and increment the repetition count.
                    this.recent[i] = record;
                    // A duplicate is not forwarded. It only replaces the slot's record, so the
                    // last similar record is the one later flushed.
                    this.repetitions[i]++;
                    return;
                }
            }

            // No duplicates, but if there were any repetitions before which have not been logged,
            // composes one information message with the last similar record, added at the end of
            // the additionalInfo string.
            r = this.recent[this.current];
            // Only the slot about to be overwritten is flushed. The other slots keep counting
            // until their own turn comes.
            int rep = this.repetitions[this.current];
            if ((r != null) && (rep > 0))
            {
                // Example: a record is stored, then two similar ones arrive, so the count is 2. On
                // eviction the last one is stored with "Skipped 1 similar records."
                string message = "Skipped " + (rep - 1) + " similar records.";
                if (r.additionalInfo == null)
                {
                    r.additionalInfo = message;
                }
                else
                {
                    // The message is appended to the record's additionalInfo, so it changes the
                    // record object that is kept.
                    r.additionalInfo = r.additionalInfo + System.Environment.NewLine + message;
                }

                // The summary record is stored before the new record, so the output stays in
                // order.
                this.store.Store(r);
            }

            // record this log record for comparison with subsequent records
            this.recent[this.current] = record;
            // The new record starts a fresh count of zero, so it is flushed again only if
            // duplicates of it arrive.
            this.repetitions[this.current] = 0;
            this.current++;
            if (this.current >= DuplicateFilter.RecordCount)
            {
                this.current = 0;
            }

            // and log it
            this.store.Store(record);
        }
    }
}
