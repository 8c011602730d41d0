/*
 * Checks that TimeStamp.Now and UtcNow stay within one second of the system clock, that a second
 * read of Now is not earlier than the first, and that UtcNow is marked as UTC.
 */
namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Tests
{
    using System;
    using Xunit;

    /// <summary>
    /// The toolkit's steady clock.
    /// </summary>
    public class TimeStampTests
    {
        [Fact]
        public void NowFollowsTheSystemClockAndNeverGoesBack()
        {
            DateTime first = TimeStamp.Now;
            DateTime second = TimeStamp.Now;
            Assert.InRange((DateTime.Now - first).TotalSeconds, -1, 1);
            Assert.True(second >= first);

            DateTime utc = TimeStamp.UtcNow;
            Assert.Equal(DateTimeKind.Utc, utc.Kind);
            Assert.InRange((DateTime.UtcNow - utc).TotalSeconds, -1, 1);
        }
    }
}
