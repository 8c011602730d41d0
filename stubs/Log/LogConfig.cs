// Stand-in for the private base assembly Zentevik.EvvaVex.Private.Base.Utilities, which is not
// part of this repository: just enough for the logging toolkit to run.
namespace Zentevik.EvvaVex.Private.Base.Utilities.Log
{
    using System;
    using System.IO;
    using Zentevik.EvvaVex.Private.Interfaces.Log;
    using Zentevik.EvvaVex.Public.Interfaces.Log;

    /// <summary>
    /// The log configuration: the trace folder, and per originator the level and stack trace
    /// setting from LogSettings.txt in that folder. Each line of that file is
    /// "originatorID Error|Warn|Debug [stack]"; '#' starts a comment.
    /// </summary>
    public class LogConfig : ILogConfig
    {
        private readonly string traceLocation;

        /// <summary>
        /// Initializes a new instance, creating the trace folder when it is missing. The folder is
        /// named by EVVAVEX_TRACE_LOCATION, else it is "Trace" under the application's base folder.
        /// </summary>
        public LogConfig()
        {
            this.traceLocation = Environment.GetEnvironmentVariable("EVVAVEX_TRACE_LOCATION");
            if (string.IsNullOrEmpty(this.traceLocation))
            {
                this.traceLocation = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Trace");
            }

            Directory.CreateDirectory(this.traceLocation);
        }

        /// <summary>
        /// Gets the trace folder.
        /// </summary>
        public string TraceLocation
        {
            get { return this.traceLocation; }
        }

        /// <summary>
        /// Returns the originator's level; Error when it is not listed.
        /// </summary>
        public LogLevel GetLogLevel(string originatorID)
        {
            string[] setting = this.FindSetting(originatorID);
            return setting == null ? LogLevel.Error : (LogLevel)Enum.Parse(typeof(LogLevel), setting[1], true);
        }

        /// <summary>
        /// Returns whether the originator's line says "stack"; false when it is not listed.
        /// </summary>
        public bool StackTraceIsOn(string originatorID)
        {
            string[] setting = this.FindSetting(originatorID);
            return setting != null && setting.Length > 2 && string.Equals(setting[2], "stack", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads the settings file and returns the words of the originator's line, or null when
        /// there is no file or no such line.
        /// </summary>
        private string[] FindSetting(string originatorID)
        {
            foreach (string[] words in WordFile.Read(Path.Combine(this.traceLocation, "LogSettings.txt")))
            {
                if (words.Length > 1 && words[0] == originatorID)
                {
                    return words;
                }
            }

            return null;
        }
    }
}
