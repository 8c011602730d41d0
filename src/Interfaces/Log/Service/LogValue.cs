namespace Zentevik.EvvaVex.Public.Interfaces.Log.Service
{
    using System;

    /// <summary>
    /// A description or resolution of a log record: a message identifier (-1 for none) with a list
    /// of strings, either the identifier's parameters or a plain text.
    /// </summary>
    public struct LogValue
    {
        private int identifier;
        private string[] list;

        /// <summary>
        /// Initializes a new instance with an identifier and no list.
        /// </summary>
        /// <param name="identifier">The message identifier, -1 for none.</param>
        public LogValue(int identifier)
        {
            this.identifier = identifier;
            this.list = null;
        }

        /// <summary>
        /// Initializes a new instance with an identifier and its parameters, kept as strings.
        /// </summary>
        /// <param name="identifier">The message identifier.</param>
        /// <param name="parameters">The parameters, can be null.</param>
        public LogValue(int identifier, object[] parameters)
        {
            this.identifier = identifier;
            this.list = parameters == null ? null : Array.ConvertAll(parameters, p => p == null ? null : p.ToString());
        }

        /// <summary>
        /// Initializes a new instance with a plain text and no identifier.
        /// </summary>
        /// <param name="text">The text.</param>
        public LogValue(string text)
        {
            this.identifier = -1;
            this.list = new string[] { text };
        }

        /// <summary>
        /// Gets the message identifier, -1 for none.
        /// </summary>
        public int Identifier
        {
            get { return this.identifier; }
        }

        /// <summary>
        /// Gets the parameters or text, null when there are none.
        /// </summary>
        public string[] List
        {
            get { return this.list; }
        }

        /// <summary>
        /// Adds a text as the new last list entry.
        /// </summary>
        /// <param name="text">The text to add.</param>
        public void AppendString(string text)
        {
            int count = this.list == null ? 0 : this.list.Length;
            Array.Resize(ref this.list, count + 1);
            this.list[count] = text;
        }
    }
}
