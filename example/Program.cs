namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Example
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Zentevik.EvvaVex.Public.Interfaces.Log;
    using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

    /// <summary>
    /// Logs what a service logs with the toolkit, then prints the records that reached the log file.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            Console.WriteLine("Trace folder: " + LogConfig.TraceLocation);
            Console.WriteLine("Log level of originator 1200: " + LogConfig.GetLogLevel("1200"));

            // Every record of this run carries the marker, so that its lines can be told apart.
            string run = "run " + Guid.NewGuid().ToString("N").Substring(0, 8);
            LogWriterInt.Standard.Info(1200, 1, EventType.Success, "Service started, " + run);
            try
            {
                throw new InvalidOperationException("Queue is closed");
            }
            catch (Exception e)
            {
                LogWriterInt.Standard.Error(1200, 2, EventType.Failed, "Order not sent, " + run, e);
            }

            LogWriterString.Service.Warning("Scheduler", "S-10", EventType.Failed, "Job is late, " + run, "Check the scheduler");
            ILogging logging = new LogWriterAccessor();
            logging.LogSuccess(1300, 3, null, "Report done, " + run);
            PreDefinedToolkit.Log("Scheduler", "200", new[] { "nightly" }, null, new[] { run });
            // Not listed in PredefinedMessages.txt: nothing is stored.
            PreDefinedToolkit.Log("Scheduler", "999", null, null, new[] { run });

            EventLogHelper.LogInformationToEventLog(EventLogHelper.ApplicationEventLogName, "ServiceToolkitExample", "Example " + run, EventLogEntryType.Information);
            Console.WriteLine("Event log entry written to the " + EventLogHelper.ApplicationEventLogName + " log, source ServiceToolkitExample.");

            // The records reach the file from a pool thread: wait for all five, at most 30 seconds.
            string path = Path.Combine(LogConfig.TraceLocation, "public-services-process-log.csv");
            List<string> lines = new List<string>();
            Stopwatch watch = Stopwatch.StartNew();
            while (lines.Count < 5 && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                Thread.Sleep(100);
                if (File.Exists(path))
                {
                    using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                    {
                        lines = reader.ReadToEnd().Split('\n').Where(l => l.Contains(run)).ToList();
                    }
                }
            }

            Console.WriteLine("Records in " + path + ":");
            lines.ForEach(Console.WriteLine);
            return lines.Count == 5 ? 0 : 1;
        }
    }
}
