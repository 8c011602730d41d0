/*
 * Logs predefined events whose originator and event pair is looked up in PredefinedMessages.txt to
 * get the log type, event type and severity. Listed pairs are stored with those values and
 * unlisted pairs store nothing. A resolver that failed to build is expected to be built again on
 * the next call.
 */
namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Xunit;
    using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

    /// <summary>
    /// Predefined events, resolved through the stand-in's PredefinedMessages.txt.
    /// </summary>
    public class PreDefinedToolkitTests
    {
        [Fact]
        public void ListedEventIsStoredAsResolved()
        {
            string detail = LogFile.Unique("job");
            PreDefinedToolkit.Log("Scheduler", "201", new[] { "nightly" }, null, new[] { "a", detail });

            string[] f = LogFile.WaitForRecord(detail);
            Assert.Equal(new[] { "Scheduler", "201", "Standard", "Failed", Severity.Fatal.ToString() }, f.Skip(1).Take(5));
            Assert.Equal("201|nightly", f[6]);
            Assert.Equal("201", f[7]);
            // The additional info is stored with the event ID in front, and its parts are joined
            // with the unit separator U+001F.
            Assert.Equal("201\u001Fa\u001F" + detail, f[12]);
        }

        [Fact]
        public void UnlistedPairStoresNothingAndIntIDsAreFormatted()
        {
            string unlisted = LogFile.Unique("unlisted");
            string listed = LogFile.Unique("listed");
            PreDefinedToolkit.Log("Scheduler", "999", null, null, new[] { unlisted });
            // Integer IDs are expected to be formatted as text and matched against the listed pair
            // "1200 102".
            PreDefinedToolkit.Log(1200, 102, null, null, new[] { listed });

            string[] f = LogFile.WaitForRecord(listed);
            Assert.Equal(new[] { "1200", "102", "Service", "Technical", Severity.Warning.ToString() }, f.Skip(1).Take(5));
            // The unlisted record is checked only after the listed record, which was written
            // later, has arrived.
            Assert.DoesNotContain(LogFile.Lines(), line => line.Contains(unlisted));
        }

        [Fact]
        public void FailedResolverCreationStoresNothingAndRecoversOnTheNextCall()
        {
            string unresolved = LogFile.Unique("unresolved");
            string resolved = LogFile.Unique("resolved");
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PredefinedMessages.txt");
            string listed = File.ReadAllText(file);
            // Setting the cached resolver to null through reflection makes the next call build it
            // again from the file.
            typeof(PreDefinedToolkit).GetField("preDefResolver", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            try
            {
                // An unknown log type in the file is expected to make building the resolver fail,
                // so this call stores nothing.
                File.WriteAllText(file, "Scheduler 200 NoSuchLogType Success Info");
                PreDefinedToolkit.Log("Scheduler", "200", null, null, new[] { unresolved });
            }
            finally
            {
                // Restoring the file in finally keeps the listed pairs for later calls even if the
                // Log call throws.
                File.WriteAllText(file, listed);
            }

            PreDefinedToolkit.Log("Scheduler", "200", null, null, new[] { resolved });
            LogFile.WaitForRecord(resolved);
            Assert.DoesNotContain(LogFile.Lines(), line => line.Contains(unresolved));
        }
    }
}
