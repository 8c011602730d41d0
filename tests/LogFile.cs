namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// Reads back the records that the stand-in's file log store wrote into LogConfig.TraceLocation.
    /// Fields: 0 time, 1 originator, 2 event, 3 log type, 4 event type, 5 severity, 6 description,
    /// 7 resolution, 8 thread ID, 9 thread name, 10 stack trace, 11 context, 12 additional info,
    /// 13 binary length.
    /// </summary>
    internal static class LogFile
    {
        /// <summary>
        /// Makes a text that no other record holds.
        /// </summary>
        internal static string Unique(string text)
        {
            return text + " " + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Waits, bounded, for the record holding the text, which arrives from a pool thread, and
        /// returns its fields.
        /// </summary>
        internal static string[] WaitForRecord(string text)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                string line = Lines().FirstOrDefault(l => l.Contains(text));
                if (line != null)
                {
                    return line.Split(';');
                }

                Thread.Sleep(50);
            }

            throw new TimeoutException("No record holds '" + text + "'.");
        }

        /// <summary>
        /// Returns the lines of the log file, none while it does not exist.
        /// </summary>
        internal static List<string> Lines()
        {
            List<string> lines = new List<string>();
            string path = Path.Combine(LogConfig.TraceLocation, "public-services-process-log.csv");
            if (File.Exists(path))
            {
                using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                {
                    for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                    {
                        lines.Add(line);
                    }
                }
            }

            return lines;
        }
    }
}
