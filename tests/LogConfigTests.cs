/*
 * Writes a settings file into the trace folder, then checks that each listed originator gets its
 * level and stack flag, and that an unlisted originator falls back to defaults.
 */
namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Tests
{
    using System.IO;
    using Xunit;
    using Zentevik.EvvaVex.Public.Interfaces.Log;

    /// <summary>
    /// Levels and stack trace settings from LogSettings.txt in the trace folder.
    /// </summary>
    public class LogConfigTests
    {
        [Fact]
        public void SettingsFileGivesLevelAndStackPerOriginator()
        {
            // Lines starting with # and text after # are expected to be ignored, and the optional
            // third word turns stack traces on.
            File.WriteAllLines(Path.Combine(LogConfig.TraceLocation, "LogSettings.txt"), new[]
            {
                "# originator level [stack]",
                "Billing Warn stack",
                "Imaging Debug  # no stacks here",
            });

            Assert.Equal(LogLevel.Warn, LogConfig.GetLogLevel("Billing"));
            Assert.True(LogConfig.IsOn(LogLevel.Warn, "Billing"));
            // At level Warn, the test expects Warn to count as on and Error as off.
            Assert.False(LogConfig.IsOn(LogLevel.Error, "Billing"));
            Assert.True(LogConfig.StackTraceIsOn("Billing"));

            Assert.Equal(LogLevel.Debug, LogConfig.GetLogLevel("Imaging"));
            Assert.False(LogConfig.StackTraceIsOn("Imaging"));

            // An originator that is missing from the file is expected to get Error without stacks.
            Assert.Equal(LogLevel.Error, LogConfig.GetLogLevel("Unlisted"));
            Assert.False(LogConfig.StackTraceIsOn("Unlisted"));
        }
    }
}
