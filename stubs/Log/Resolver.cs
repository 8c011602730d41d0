// Stand-in for the private base assembly Zentevik.EvvaVex.Private.Base.Utilities, which is not
// part of this repository: just enough for the logging toolkit to run.
namespace Zentevik.EvvaVex.Private.Base.Utilities.Log
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Zentevik.EvvaVex.Private.Interfaces.Log.IDResolver;
    using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

    /// <summary>
    /// Resolves predefined events from PredefinedMessages.txt beside this assembly. Each line is
    /// "originatorID eventID LogType EventType Severity"; '#' starts a comment.
    /// </summary>
    public class Resolver : IResolver, IPredefinedMessageResolver
    {
        private readonly Dictionary<string, IEvent> events = new Dictionary<string, IEvent>();

        /// <summary>
        /// Initializes a new instance, reading the events once.
        /// </summary>
        public Resolver()
        {
            // CodeBase, not Location: under shadow copying only the assembly is copied elsewhere.
            string folder = Path.GetDirectoryName(new Uri(typeof(Resolver).Assembly.CodeBase).LocalPath);
            foreach (string[] words in WordFile.Read(Path.Combine(folder, "PredefinedMessages.txt")))
            {
                this.events[Key(words[0], words[1])] = new PredefinedEvent(
                    (LogType)Enum.Parse(typeof(LogType), words[2]),
                    (EventType)Enum.Parse(typeof(EventType), words[3]),
                    (Severity)Enum.Parse(typeof(Severity), words[4]));
            }
        }

        /// <summary>
        /// Gets this resolver, which also resolves the predefined messages.
        /// </summary>
        public IPredefinedMessageResolver PreDefinedMessageResolver
        {
            get { return this; }
        }

        /// <summary>
        /// Returns the listed event of the pair, or null when it is not listed.
        /// </summary>
        public IEvent GetResolvedEvent(string originatorID, string eventID)
        {
            IEvent resolved;
            this.events.TryGetValue(Key(originatorID, eventID), out resolved);
            return resolved;
        }

        private static string Key(string originatorID, string eventID)
        {
            return originatorID + " " + eventID;
        }
    }
}
