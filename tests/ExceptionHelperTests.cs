/*
 * Exercises ExceptionHelper's text for exception chains and threads, the short form for
 * already-logged exceptions and its override, which exceptions need logging, cloning, and hiding
 * of IOException messages. Two tests change process-wide static switches and reset them in
 * finally, so later tests see the defaults.
 */
namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Tests
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Threading;
    using Xunit;
    using Zentevik.EvvaVex.Private.Base.Utilities.DataAccess;
    using Zentevik.EvvaVex.Public.Exceptions;

    /// <summary>
    /// Exception and stack text from ExceptionHelper.
    /// </summary>
    public class ExceptionHelperTests
    {
        /// <summary>
        /// Throwing and catching gives the exception a stack trace, which an exception that is only
        /// created lacks.
        /// </summary>
        private static Exception Thrown(Func<Exception> create)
        {
            try
            {
                throw create();
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Builds a two-level chain in which each level was thrown, so each level carries its own
        /// stack trace.
        /// </summary>
        private static Exception Chain()
        {
            Exception inner = Thrown(() => new ArgumentException("inner text"));
            return Thrown(() => new InvalidOperationException("outer text", inner));
        }

        [Fact]
        public void StackTraceAndMessageDescribeTheWholeChain()
        {
            string text = ExceptionHelper.GetStackTraceFromException("Context", Chain());
            int outer = text.IndexOf("Exception Details: [System.InvalidOperationException]: outer text", StringComparison.Ordinal);
            int inner = text.IndexOf("Inner Exception Details: [System.ArgumentException]: inner text", StringComparison.Ordinal);
            Assert.StartsWith("Context" + Environment.NewLine, text);
            Assert.True(outer > 0 && inner > outer, text);
            // One CallStack section is written per level of the two-level chain.
            Assert.Equal(2, Regex.Matches(text, "CallStack:").Count);
            // The inner exception was thrown inside Thrown, so its stack text names that method.
            Assert.Contains(nameof(Thrown), text.Substring(inner));

            // The message holds one details line per level and no call stacks; a null exception
            // yields an empty string.
            string message = ExceptionHelper.GetMessageFromException(Chain());
            Assert.Equal(
                "Exception Details: [System.InvalidOperationException]: outer text" + Environment.NewLine +
                "Inner Exception Details: [System.ArgumentException]: inner text",
                message);
            Assert.Equal(string.Empty, ExceptionHelper.GetMessageFromException(null));
        }

        [Fact]
        public void AlreadyLoggedExceptionIsOneLineUnlessForced()
        {
            // The wrapped chain makes three levels, but AlreadyLogged reduces the output to one
            // line without inner details.
            Exception logged = Thrown(() => new LoggedException("seen before", Chain()));
            Assert.Equal(
                "Already Logged: [" + typeof(LoggedException).FullName + "]: seen before",
                ExceptionHelper.GetStackTraceFromException(logged));

            ExceptionHelper.ForceExceptionLogging = true;
            try
            {
                string text = ExceptionHelper.GetStackTraceFromException(logged);
                Assert.StartsWith("Exception Details: [" + typeof(LoggedException).FullName + "]: seen before", text);
                Assert.Contains("Inner Exception Details: [System.ArgumentException]: inner text", text);
                // Forcing writes the full chain: the logged exception plus two chain levels gives
                // three CallStack sections.
                Assert.Equal(3, Regex.Matches(text, "CallStack:").Count);
            }
            finally
            {
                ExceptionHelper.ForceExceptionLogging = false;
            }
        }

        [Fact]
        public void ExceptionNeedsLogForListedTypesAndTheirWrappers()
        {
            Assert.True(ExceptionHelper.ExceptionNeedsLog(new ArgumentNullException("x")));
            // A plain ApplicationException alone does not need a log, so the true results below
            // come from the listed inner or outer type.
            Assert.False(ExceptionHelper.ExceptionNeedsLog(new ApplicationException("plain")));
            Assert.True(ExceptionHelper.ExceptionNeedsLog(new ApplicationException("wrapper", new NullReferenceException())));
            Assert.True(ExceptionHelper.ExceptionNeedsLog(new InvalidOperationException("outer", new ApplicationException("inner"))));
            Assert.False(ExceptionHelper.ExceptionNeedsLog(null));
            Assert.False(ExceptionHelper.ThisExceptionNeedsLog(null));
        }

        [Fact]
        public void CloneExceptionCopiesOnlyNonSystemExceptions()
        {
            Exception system = new InvalidOperationException("system");
            // A System exception is returned as the same object, not copied.
            Assert.Same(system, ExceptionHelper.CloneException(system));

            Exception original = new LoggedException("custom", null) { HelpLink = "help" };
            Exception clone = ExceptionHelper.CloneException(original);
            Assert.NotSame(original, clone);
            Assert.IsType<LoggedException>(clone);
            Assert.Equal("custom", clone.Message);
            // The clone has the same type, message and HelpLink, and keeps the original as its
            // inner exception.
            Assert.Same(original, clone.InnerException);
            Assert.Equal("help", clone.HelpLink);
        }

        [Fact]
        public void IOExceptionMessageIsHiddenUnlessPatientInfoMayBeLogged()
        {
            Exception io = new IOException("/home/patient/scan.dcm");
            // LogPatientInfo defaults to false, so the message is replaced while the exception
            // type is still shown.
            Assert.Equal("Exception Details: [System.IO.IOException]: " + ExceptionHelper.AnonymizedExceptionMessage, ExceptionHelper.GetMessageFromException(io));

            PatientAnonymization.LogPatientInfo = true;
            try
            {
                Assert.Equal("Exception Details: [System.IO.IOException]: /home/patient/scan.dcm", ExceptionHelper.GetMessageFromException(io));
            }
            finally
            {
                PatientAnonymization.LogPatientInfo = false;
            }
        }

        [Fact]
        public void StackTraceFromThreadDescribesTheCaller()
        {
            string text = ExceptionHelper.GetStackTraceFromThread(Thread.CurrentThread);
            Assert.StartsWith("Caller Information [Thread Name: ", text);
            Assert.Contains(", Thread ID: " + Thread.CurrentThread.ManagedThreadId + ",", text);
            Assert.Contains("CallStack:", text);
            Assert.Contains(nameof(this.StackTraceFromThreadDescribesTheCaller), text);
            // Frames of the helper that collects the stack are left out, while the calling test
            // method stays in the text.
            Assert.DoesNotContain("CollectStackTraceFromThread", text);
            Assert.Equal(string.Empty, ExceptionHelper.GetStackTraceFromThread(null));
        }

        /// <summary>
        /// A custom exception that says it was logged already.
        /// </summary>
        public class LoggedException : Exception, IAlreadyLogged
        {
            public LoggedException(string message, Exception inner)
                : base(message, inner)
            {
            }

            public bool AlreadyLogged
            {
                // Always true, so ExceptionHelper treats every LoggedException as logged already.
                get { return true; }
            }
        }
    }
}
