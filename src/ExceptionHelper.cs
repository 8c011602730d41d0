namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using Zentevik.EvvaVex.Public.Exceptions;

    /// <summary>
    /// Static helper class that does providing of string information about exceptions
    /// and thread callstack.
    /// </summary>
    public static class ExceptionHelper
    {
        /// <summary>
        /// The anonymized message to display when patient ePHI info should be hidden.
        /// </summary>
        public static readonly string AnonymizedExceptionMessage = "[Exception message is filtered as it may contain ePHI or patient info]";

        private const string ExceptionInformationTitle = "Exception Details:";
        private const string InnerExceptionInformationTitle = "Inner Exception Details:";
        private const string AlreadyLoggedInformationTitle = "Already Logged:";
        private const string StackTraceTitle = "CallStack:";
        private const string NoStackTraceTitle = "NO CallStack: ";
        /// <summary>
        /// The per-item character estimate used to size StringBuilder buffers. It is only a
        /// capacity hint; text is never cut to this length.
        /// </summary>
        private const int DescriptionLength = 128;
        private const string SuspendOrResumeFailedMessage = "An error occured retrieving the threads call stack [{0}]";
        private const string FusionLogTitle = "FusionLog: ";

        /// <summary>
        /// Default value false
        /// </summary>
        private static bool ignoreSymbolInformationSetting = false;

        /// <summary>
        /// Default value false
        /// </summary>
        [ThreadStatic]
        private static bool forceExceptionLoggingSetting = false;

        /// <summary>
        /// A delegate to the patient anonymization LogPatientInfo property getter that is invoked when security review or audit events need to be disabled
        /// </summary>
        private static Func<bool> logPatientInfoGetter = null;

        /// <summary>
        /// Gets a value indicating whether information provided is including symbol information.
        /// </summary>
        public static bool UseSymbolInformation
        {
            get
            {
                // This is always the inverse of IgnoreSymbolInformation. It also controls whether
                // file and line data are read and how much capacity is reserved.
                return !ignoreSymbolInformationSetting;
            }
        }

        /// <summary>
        /// Gets a value indicating whether symbol information should be extracted.
        /// </summary>
        public static bool IgnoreSymbolInformation
        {
            get
            {
                return ignoreSymbolInformationSetting;
            }

            set
            {
                // The setting is process-wide, not per thread, and applies to stack traces built
                // afterwards.
                ignoreSymbolInformationSetting = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether exception should be logged, even if exception object says,
        /// that it was already logged.
        /// </summary>
        public static bool ForceExceptionLogging
        {
            get
            {
                return forceExceptionLoggingSetting;
            }

            set
            {
                forceExceptionLoggingSetting = value;
            }
        }

        #region PMD Exception Classes logging handling

        /// <summary>
        /// This method will inform the client regarding the need to log the given exception.
        ///
        /// Methods of PMD Policies framework, PMD Public exceptions and PMD Public events frameworks
        /// can use this method to identify the exceptions that needs logging.
        /// </summary>
        /// <param name="exception"> The exception for analyzing. If it is null (so no exception) then
        /// return false.</param>
        /// <returns>true if exception should be logged by the client.
        /// false if the exception should not be logged by the client.</returns>
        public static bool ExceptionNeedsLog(Exception exception)
        {
            // A null exception never needs logging, even when logging is forced.
            if (null == exception)
            {
                return false;
            }

            // When forced, this returns true even for exception types that are not in the list
            // below.
            if (ForceExceptionLogging)
            {
                return true;
            }

            // The innermost exception is checked first. The outer one is checked only when it is a
            // different object, so a chain is never tested twice against the same object.
            Exception mostInnerBaseException = exception.GetBaseException();
            if (ThisExceptionNeedsLog(mostInnerBaseException))
            {
                return true;
            }
            else
            {
                // Check whether exception and its most inner exception are different objects.
                // If they are different objects, check whether "exception" object 
                // needs logging.
                return !ReferenceEquals(exception, mostInnerBaseException)
                    && ThisExceptionNeedsLog(exception);
            }
        }

        /// <summary>
        /// This method will inform the caller regarding the need to log the given exception.
        /// Methods of Exception Policy will set the PostHandling flag options based on the
        /// return value of this method.
        /// </summary>
        /// <param name="theException">The exception for analyzing.
        /// If it is null (no exception) then return false</param>
        /// <returns>true if exception should be logged by the client.
        /// false if exception should not be logged by the client.</returns>
        public static bool ThisExceptionNeedsLog(Exception theException)
        {
            /* PMD Framework will throw only SystemExceptions correctly.
             * But the following list provides some of the value added
             * exceptions in the dot net framework.
             */
            return theException is AccessViolationException
                || theException is ArgumentException
                || theException is IndexOutOfRangeException
                || theException is NotImplementedException
                || theException is NullReferenceException
                || theException is InvalidCastException
                || theException is System.Reflection.TargetInvocationException
                || theException is TypeInitializationException
                || theException is FileNotFoundException
                || theException is InvalidOperationException
                || theException is System.Collections.Generic.KeyNotFoundException
                || theException?.GetType().Name == "InvalidCallException"
                || theException?.GetType().Name == "AssertException";
        }
        #endregion

        /// <summary>
        /// Creates a new copy of Exception from an existing instance.
        /// </summary>
        /// <param name="e">The source exception to clone.</param>
        /// <returns>Returns a closure of the current exception except for data with
        /// full stack trace from the point of throw.</returns>
        public static Exception CloneException(Exception e)
        {
            // We should NOT clone system exceptions, mainly because
            // some of those don't have the expected constructor,
            // and also because there is no point in replacing them anyway.
            if (e is System.SystemException)
            {
                // The same instance is returned, not a copy. The caller cannot tell a clone from
                // the original by reference.
                return e; // return original
            }

            // We can't clone exceptions that don't have the proper constructor.
            ConstructorInfo ci = e.GetType().GetConstructor(
                new Type[] { typeof(string), typeof(Exception) }
            );
            if (null == ci)
            {
                return e; // return original
            }

            // construct the new exception.
            Exception clone = (Exception)ci.Invoke(
                new object[] { e.Message, e }
            );
            clone.HelpLink = e.HelpLink;

            return clone;
        }

        /// <summary>
        /// Provides the string information about exception.
        /// (Exception information, details about inner exception and stack trace.)
        /// </summary>
        /// <param name="exception">Exception information</param>
        /// <returns>Returns the string information about exceptions.
        /// If the exception is null an empty string is returned.</returns>
        public static string GetStackTraceFromException(Exception exception)
        {
            string s;
            if (exception != null)
            {
                StringBuilder sb = null;
                // With a non-null exception the helper always creates the builder, so sb is never
                // null here.
                GetStackTraceFromException(ref sb, null, exception);
                s = sb.ToString();
            }
            else
            {
                s = string.Empty;
            }

            return s;
        }

        /// <summary>
        /// Provides the string information about exception and some custom string information.
        /// </summary>
        /// <param name="additionalInfo">Additional information that needs to added</param>
        /// <param name="exception">Exception information</param>
        /// <returns>Returns the string information about exception concatenated with additional info.
        /// If the exception is null the additional info (or an empty string) is returned.</returns>
        public static string GetStackTraceFromException(string additionalInfo, Exception exception)
        {
            string s;
            if (exception != null)
            {
                StringBuilder sb = null;
                GetStackTraceFromException(ref sb, additionalInfo, exception);
                s = sb.ToString();
            }
            else
            {
                // With no exception, the additional info is returned as given, with no trailing
                // newline.
                s = additionalInfo ?? string.Empty;
            }

            return s;
        }

        /// <summary>
        /// Provides the string information about exception.
        /// </summary>
        /// <param name="sb">StringBuilder instance used to create the string.</param>
        /// <param name="additionalInfo">Additional information that needs to added</param>
        /// <param name="exception">Exception information</param>
        public static void GetStackTraceFromException(ref StringBuilder sb, string additionalInfo, Exception exception)
        {
            if (exception == null)
            {
                if (sb == null)
                {
                    // The exception-null path appends additionalInfo without a newline, unlike the
                    // exception path, which uses AppendLine.
                    sb = new StringBuilder(additionalInfo == null ? 0 : additionalInfo.Length);
                }

                if (!string.IsNullOrEmpty(additionalInfo))
                {
                    sb.Append(additionalInfo);
                }

                return;
            }
            else
            {
                // While forcing is off, an exception that reports it was already logged is reduced
                // to one title line with no stack.
                if (!ExceptionHelper.ForceExceptionLogging)
                {
                    // Does the exception tell us it has already been logged?
                    IAlreadyLogged al = exception as IAlreadyLogged;
                    if (null != al && al.AlreadyLogged)
                    {
                        if (sb == null)
                        {
                            sb = new StringBuilder(DescriptionLength);
                        }
                        else
                        {
                            // The existing contents of a caller's builder are kept; text is only
                            // appended.
                            sb.EnsureCapacity(sb.Length + DescriptionLength);
                        }

                        // Only the outer exception is described here. Inner exceptions and stacks
                        // are skipped.
                        AddExceptionDescription(sb, AlreadyLoggedInformationTitle, exception);
                        return;
                    }
                }

                StackTrace[] stackTraces;
                Exception[] exceptions;

                // First we have to collect all exception stack traces in one array, in the order
                // they are to be printed. To access it however, we have to iterate through
                // the exceptions from the bottom up. For ease of use, we first convert
                // the Exception list to an array once.
                int capacity = CollectStackTracesFromException(exception, out exceptions,out stackTraces);
                // Example: two chained exceptions with 5 frames each and symbols on: 2*5*128*2 +
                // 2*128 = 2816 characters reserved.
                capacity += (exceptions.Length * DescriptionLength);
                capacity += string.IsNullOrEmpty(additionalInfo) ? 0 : additionalInfo.Length;
                if (sb == null)
                {
                    sb = new StringBuilder(capacity);
                }
                else
                {
                    sb.EnsureCapacity(sb.Length + capacity);
                }

                if (!string.IsNullOrEmpty(additionalInfo))
                {
                    sb.AppendLine(additionalInfo);
                }

                // Index 0 is the outer exception. Later entries are inner exceptions in chain
                // order, outer to inner.
                for (int i = 0; i < stackTraces.Length; i++)
                {
                    // first part: details of exception, second part: details of inner exceptions.
                    AddExceptionDescription(sb, i == 0 ? ExceptionInformationTitle : InnerExceptionInformationTitle, exceptions[i]);

                    // then its corresponding stack trace...
                    StackTraceToString(ref sb, stackTraces[i]);
                }
            }
        }

        /// <summary>
        /// Provides only the string information about exceptions.
        /// (Exception information and details about inner exceptions.)
        /// </summary>
        /// <param name="exception">Exception information</param>
        /// <returns>Returns the string information about exceptions.
        /// If the exception is null an empty string is returned.</returns>
        public static string GetMessageFromException(Exception exception)
        {
            string s;
            if (exception != null)
            {
                StringBuilder sb = null;
                GetMessageFromException(ref sb, null, exception);
                s = sb.ToString();
            }
            else
            {
                s = string.Empty;
            }

            return s;
        }

        /// <summary>
        /// Provides only the string information about exceptions and some custom string information
        /// </summary>
        /// <param name="additionalInfo">Additional information that needs to added</param>
        /// <param name="exception">Exception information</param>
        /// <returns>Returns the string information about exceptions concatenated with additional info.
        /// If the exception is null the additional info (or an empty string) is returned.</returns>
        public static string GetMessageFromException(string additionalInfo, Exception exception)
        {
            string s;
            if (exception != null)
            {
                StringBuilder sb = null;
                GetMessageFromException(ref sb, additionalInfo, exception);
                s = sb.ToString();
            }
            else
            {
                s = additionalInfo ?? string.Empty;
            }

            return s;
        }

        /// <summary>
        /// Provides only the string information about exceptions and some custom string information
        /// </summary>
        /// <param name="sb">StringBuilder instance used to create the string.</param>
        /// <param name="additionalInfo">Additional information that needs to added</param>
        /// <param name="exception">Exception information</param>
        public static void GetMessageFromException(ref StringBuilder sb, string additionalInfo, Exception exception)
        {
            if (exception == null)
            {
                if (sb == null)
                {
                    sb = new StringBuilder(additionalInfo == null ? 0 : additionalInfo.Length);
                }

                if (!string.IsNullOrEmpty(additionalInfo))
                {
                    sb.Append(additionalInfo);
                }

                return;
            }
            else
            {
                int capacity = 0;
                Exception inner = exception;
                while (inner != null)
                {
                    inner = inner.InnerException;
                    // One DescriptionLength is added per exception in the chain. Example: outer
                    // plus two inners reserves 3*128 = 384.
                    capacity += DescriptionLength;
                }

                capacity += string.IsNullOrEmpty(additionalInfo) ? 0 : additionalInfo.Length;
                if (sb == null)
                {
                    sb = new StringBuilder(capacity);
                }
                else
                {
                    sb.EnsureCapacity(sb.Length + capacity);
                }

                if (!string.IsNullOrEmpty(additionalInfo))
                {
                    sb.AppendLine(additionalInfo);
                }

                // First part; exception details
                AddExceptionDescription(sb, ExceptionInformationTitle, exception);

                exception = exception.InnerException;
                while (exception != null)
                {
                    AddExceptionDescription(sb, InnerExceptionInformationTitle, exception);
                    exception = exception.InnerException;
                }
            }
        }

        /// <summary>
        ///  Provides the string information about exception.
        /// </summary>
        /// <param name="sb">Represents a mutable string.</param>
        /// <param name="header">Current status of exception.</param>
        /// <param name="exception">Exception Information.</param>
        private static void AddExceptionDescription(StringBuilder sb, string header, Exception exception)
        {
            // This keeps each description on its own line when the builder already holds text that
            // does not end in a newline.
            if (sb.Length > 0 && sb[sb.Length - 1] != '\n')
            {
                sb.AppendLine();
            }

            sb.Append(header);
            sb.Append(" [");

            sb.Append(exception.GetType().FullName);

            sb.Append("]: ");

            // Hidden messages suppress the text, and for FileNotFoundException also the fusion
            // log. The type name is still written.
            if (ExceptionInformationRequiresAnonymization(exception))
            {
                sb.Append(AnonymizedExceptionMessage);
                return;
            }

            sb.Append(exception.Message);
            FileNotFoundException fnf = exception as FileNotFoundException;
            if (fnf != null)
            {
                string fusionLog = fnf.FusionLog;
                // The fusion log is added only when the message is shown. A FileNotFoundException
                // with a fusion log is never anonymized.
                if (!string.IsNullOrEmpty(fusionLog))
                {
                    sb.AppendLine();
                    sb.AppendLine(FusionLogTitle);
                    sb.Append(fusionLog);
                }
            }
        }

        /// <summary>
        /// Returns the string information about given thread callstack.
        /// </summary>
        /// <param name="thread">Thread for which callstack is to be generated.</param>
        /// <returns>Returns string information about given thread callstack,
        /// if passed parameter is null then return empty string.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStackTraceFromThread(Thread thread)
        {
            if (thread == null)
            {
                // Unlike the ref overload, a null thread yields an empty string instead of a
                // "Provided thread was <null>" line.
                return string.Empty;
            }

            StringBuilder sb = null;
            GetStackTraceFromThreadInternal(ref sb, null, thread);
            return sb.ToString();
        }

        /// <summary>
        /// Returns the string information about given thread callstack.
        /// </summary>
        /// <param name="sb">StringBuilder instance to be used.</param>
        /// <param name="additionalInfo">Additional information that needs to added</param>
        /// <param name="thread">Thread for which callstack is to be generated.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetStackTraceFromThread(ref StringBuilder sb, string additionalInfo, Thread thread)
        {
            GetStackTraceFromThreadInternal(ref sb, additionalInfo, thread);
        }

        /// <summary>
        /// Returns the string information about given thread callstack.
        /// </summary>
        /// <param name="additionalInfo">Additional information that needs to added</param>
        /// <param name="thread">Thread for which callstack is to be generated.</param>
        /// <returns>Returns string information about given thread callstack
        /// else return the additional info (can be empty string)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStackTraceFromThread(string additionalInfo, Thread thread)
        {
            if (thread == null)
            {
                // A null thread returns the additional info unchanged, without a trailing newline.
                return additionalInfo ?? string.Empty;
            }

            StringBuilder sb = null;
            GetStackTraceFromThreadInternal(ref sb, additionalInfo, thread);
            return sb.ToString();
        }

        /// <summary>
        /// Returns the string information about given thread callstack.
        /// </summary>
        /// <param name="sb">StringBuilder instance to be used.</param>
        /// <param name="additionalInfo">Additional information that needs to added</param>
        /// <param name="thread">Thread for which callstack is to be generated.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetStackTraceFromThreadInternal(ref StringBuilder sb, string additionalInfo, Thread thread)
        {
            StackTrace stackTrace = null;
            string suspendFailedMessage = null;
            // The capacity is only an estimate. A failed capture reserves room for the failure
            // message instead of frames.
            int capacity = string.IsNullOrEmpty(additionalInfo) ? 0 : additionalInfo.Length;
            try
            {
                if (null != thread)
                {
                    // Only ThreadStateException is caught. Other failures while suspending another
                    // thread go to the caller.
                    capacity += CollectStackTraceFromThread(thread, out stackTrace);
                }
            }
            catch (ThreadStateException e)
            {
                capacity += SuspendOrResumeFailedMessage.Length;
                // The failure text is kept so the output can explain why the stack is missing.
                suspendFailedMessage = e.Message;
            }

            if (sb == null)
            {
                sb = new StringBuilder(capacity);
            }
            else
            {
                sb.EnsureCapacity(sb.Length + capacity);
            }

            if (!string.IsNullOrEmpty(additionalInfo))
            {
                sb.AppendLine(additionalInfo);
            }

            if (null != thread)
            {
                sb.Append("Caller Information [Thread Name: ");
                sb.Append(thread.Name ?? "-");
                sb.Append(", Thread ID: ");
                sb.Append(thread.ManagedThreadId);
                sb.Append(", Thread State: ");
                sb.Append(thread.ThreadState);
                sb.AppendLine("]");
                // A null stack means capture failed. A captured stack with no frames is still
                // printed through StackTraceToString.
                if (null == stackTrace)
                {
                    sb.AppendLine();
                    sb.Append(NoStackTraceTitle);
                    sb.AppendLine(String.Format(SuspendOrResumeFailedMessage,(suspendFailedMessage ?? "-")));
                    sb.AppendLine();
                }
                else
                {
                    StackTraceToString(ref sb, stackTrace);
                }
            }
            else
            {
                sb.AppendLine("Provided thread was <null>");
            }
        }

        /// <summary>
        /// Returns the string information about the calling method's stack.
        /// (Callstack of the current thread)
        /// </summary>
        /// <param name="additionalInfo">Additional information that needs to added</param>
        /// <returns>Returns the string representation of information about the calling method's stack.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStackTraceFromCurrentThread(string additionalInfo)
        {
            StringBuilder sb = null;
            // Skipping 1 frame drops this method, so the trace starts at the caller. That relies
            // on NoInlining.
            StackTraceToText(ref sb, additionalInfo, Thread.CurrentThread, new StackTrace(1, UseSymbolInformation));
            return sb.ToString();
        }

        /// <summary>
        /// Returns the string information about the calling method's stack.
        /// (Callstack of the current thread)
        /// </summary>
        /// <returns>Returns the string representation of information about the calling method's stack.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStackTraceFromCurrentThread()
        {
            StringBuilder sb = null;
            StackTraceToText(ref sb, null, Thread.CurrentThread, new StackTrace(1, UseSymbolInformation));
            return sb.ToString();
        }

        /// <summary>
        /// Returns the string information about the calling method's stack.
        /// (Callstack of the current thread)
        /// </summary>
        /// <param name="additionalInfo">Additional information that needs to added</param>
        /// <param name="sb">StringBuilder to be used</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetStackTraceFromCurrentThread(ref StringBuilder sb , string additionalInfo)
        {
            StackTraceToText(ref sb, additionalInfo, Thread.CurrentThread, new StackTrace(1, UseSymbolInformation));
        }

        /// <summary>
        /// Returns the string representation of StackTrace
        /// </summary>
        /// <param name="thread">Thread for which stack trace info needs to be retrieved.</param>
        /// <param name="stack">StackTrace object that contains stack trace info.</param>
        /// <returns>Returns the string representation of StackTrace.</returns>
        public static string StackTraceToText(Thread thread, StackTrace stack)
        {
            StringBuilder sb = null;
            StackTraceToText(ref sb, null, thread, stack);
            return sb.ToString();
        }

        /// <summary>
        /// Returns the string representation of Stack Trace info with Additional info.
        /// </summary>
        /// <param name="additionalInfo">Information beings passed to the log.</param>
        /// <param name="thread">Thread for which stack trace info needs to be retrieved.</param>
        /// <param name="stack">StackTrace object that contains stack trace info.</param>
        /// <returns>Returns the string representation of StackTrace with Additional info.</returns>
        public static string StackTraceToText(string additionalInfo, Thread thread, StackTrace stack)
        {
            StringBuilder sb = null;
            StackTraceToText(ref sb, additionalInfo, thread, stack);
            return sb.ToString();
        }

        /// <summary>
        /// Returns the string representation of Stack Trace info with Additional info.
        /// </summary>
        /// <param name="sb">StringBuilder instance to be used.</param>
        /// <param name="additionalInfo">Information beings passed to the log.</param>
        /// <param name="thread">Thread for which stack trace info needs to be retrieved.</param>
        /// <param name="stack">StackTrace object that contains stack trace info.</param>
        public static void StackTraceToText(ref StringBuilder sb, string additionalInfo, Thread thread, StackTrace stack)
        {
            // The thread must not be null here; its name and ID are read without a check.
            int capacity = string.IsNullOrEmpty(additionalInfo) ? 0 : additionalInfo.Length;
            capacity += ComputeLengthStackTraceInfo(stack);
            if (sb == null)
            {
                sb = new StringBuilder(capacity);
            }
            else
            {
                sb.EnsureCapacity(sb.Length + capacity);
            }

            if (!string.IsNullOrEmpty(additionalInfo))
            {
                sb.AppendLine(additionalInfo);
            }

            sb.Append("Caller Information [Thread Name: ");
            // An unnamed thread prints "-", so the bracket layout always has the same fields.
            sb.Append(thread.Name ?? "-");
            sb.Append(", Thread ID: ");
            sb.Append(thread.ManagedThreadId);
            sb.Append(", Thread State: ");
            sb.Append(thread.ThreadState);
            sb.AppendLine("]");
            StackTraceToString(ref sb, stack);
        }

        /// <summary>
        /// Returns the string representation of information comprising of exception status, details and stack trace
        /// info.
        /// </summary>
        /// <param name="sb">StringBuilder instance to be used.</param>
        /// <param name="st">StackTrace object that contains stack trace info.</param>
        private static void StackTraceToString(ref StringBuilder sb, StackTrace st)
        {
            if (sb == null)
            {
                // This is reached only from callers that pass null; the public paths always create
                // the builder first.
                int capacity = ComputeLengthStackTraceInfo(st);
                sb = new StringBuilder(capacity);
            }

            if (sb.Length > 0 && sb[sb.Length - 1] != '\n')
            {
                sb.AppendLine();
            }

            sb.AppendLine(StackTraceTitle);
            // A null trace and an empty trace both print the same placeholder, so the title is
            // never followed by nothing.
            if (st == null || st.FrameCount == 0)
            {
                sb.AppendLine("No callstack information available.");
            }
            else
            {
                foreach (StackFrame sf in st.GetFrames())
                {
                    sb.Append("    at ");
                    MethodBase mb = sf.GetMethod();
                    // Dynamic or global methods have no declaring type and print by name only.
                    if (mb.DeclaringType != null)
                    {
                        sb.Append(mb.DeclaringType.FullName);
                        sb.Append(".");
                    }

                    sb.Append(mb.Name);

                    // Now for the parameters. We want:
                    // (Type arg1, Type arg2)
                    sb.Append("(");
                    ParameterInfo[] pi = mb.GetParameters();
                    if (pi.Length > 0)
                    {
                        // First one..
                        sb.Append(pi[0].ParameterType);
                        sb.Append(" ");
                        sb.Append(pi[0].Name);

                        // Now the rest, if any ..
                        for (int x = 1; x < pi.Length; x++)
                        {
                            sb.Append(",");
                            sb.Append(pi[x].ParameterType);
                            sb.Append(" ");
                            sb.Append(pi[x].Name);
                        }
                    }

                    sb.Append(")");
                    // A file name is present only when symbols were read and the PDB was found.
                    // Otherwise line and column are left out.
                    if (sf.GetFileName() != null)
                    {
                        sb.Append(" in ");
                        sb.Append(sf.GetFileName());
                        sb.Append(":Line ");
                        sb.Append(sf.GetFileLineNumber());
                        sb.Append(":Column ");
                        sb.Append(sf.GetFileColumnNumber());
                    }

                    // -1 is the StackFrame value for an unknown offset. The offset prints in
                    // uppercase hex, for example 26 prints as 0x1A.
                    if (sf.GetILOffset() != -1)
                    {
                        sb.Append(" [IL: 0x");
                        sb.Append(sf.GetILOffset().ToString("X"));
                        sb.Append("]");
                    }

                    if (sf.GetNativeOffset() != -1)
                    {
                        sb.Append("[Native: 0x");
                        sb.Append(sf.GetNativeOffset().ToString("X"));
                        sb.Append("]");
                    }

                    sb.AppendLine();
                }
            }

            // A blank line always ends each stack block, which separates consecutive exceptions.
            sb.AppendLine();
        }

        /// <summary>
        /// Goes through all Exception and InnerException classes, and retrieves the StackTrace object
        /// from each.
        /// </summary>
        /// <param name="exception">Exception from which to compose stack trace</param>
        /// <param name="stackTraces">output: array of stacktraces, in order of from leftmost inner position, to outermost
        /// Exception (this is what needs to be output by higher level stack trace formatters)</param>
        /// <param name="exceptions">output:array of Exception, to match stackTraces.</param>
        /// <returns>length, in characters, of the information described in exceptions and stackTraces, assuming using of short or long stack
        /// trace info.</returns>
        private static int CollectStackTracesFromException(Exception exception, out Exception[] exceptions, out StackTrace[] stackTraces)
        {
            int capacity = 0;
            int cnt = 0;
            // The first pass only counts the chain, so both arrays can be sized exactly.
            for (Exception tmp = exception; null != tmp; tmp = tmp.InnerException)
            {
                ++cnt;
            }

            exceptions = new Exception[cnt];
            stackTraces = new StackTrace[cnt];
            int i = 0;
            while (null != exception)
            {
                exceptions[i] = exception;
                // An exception that was never thrown has a null StackTrace. Its slot stays null
                // and adds nothing to the estimate.
                if (null != exception.StackTrace)
                {
                    // Skipping 0 frames keeps every frame recorded from the point of throw.
                    stackTraces[i] = new StackTrace(exception, 0, UseSymbolInformation);
                    capacity += ComputeLengthStackTraceInfo(stackTraces[i]);
                }

                ++i;
                exception = exception.InnerException;
            }

            return capacity;
        }

        /// <summary>
        /// Collects the stack trace information from input thread, except if it is the currently
        /// executing thread (so add no more stackframes then necessary). If the input stacktrace parameter is a different
        /// thread, it is suspended briefly to copy all stackframes. If the suspend call is prohibited, no stack trace info
        /// is retrieved. As thread suspending uses the compiledcallstack, that may return FrameCount as 0, even if
        /// the thread is suspended.
        /// </summary>
        /// <param name="thread">Thread from which to retrieve stackframes</param>
        /// <param name="stackTrace">Output parameter: the stacktrace wrapper object that is containing all stackframes</param>
        /// <returns>The length , in characters, needed to print all retrieved stack trace information.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CollectStackTraceFromThread(Thread thread, out StackTrace stackTrace)
        {
            int capacity = 0;
            // The current thread cannot suspend itself, so its stack is taken directly.
            bool isCurrent = thread == Thread.CurrentThread;
            if (isCurrent)
            {
                // Get the stack for the current thread (skip 2 frames, to skip the frames containing
                // calls to here itself).
                stackTrace = new StackTrace(2, UseSymbolInformation);
            }
            else
            {
                // We need to find out the stack of another thread,
                // we have to suspend that thread first.
                thread.Suspend();
                stackTrace = null;
                try
                {
                    // Get the stack for the thread
                    stackTrace = new StackTrace(thread, UseSymbolInformation);
                }
                finally
                {
                    // and re-resume
                    thread.Resume();
                }
            }

            // NOTE: A suspended thread can have FrameCount 0 in compiled 2.0, (while in preview version
            // it still would return the frame count. !?)
            if (stackTrace.FrameCount > 0)
            {
                // A trace with no frames reports length 0, but it is still returned to the caller.
                capacity = ComputeLengthStackTraceInfo(stackTrace);
            }

            return capacity;
        }

        /// <summary>
        /// Determines the size of information about stack trace.
        /// </summary>
        /// <param name="stackTrace">Stacktrace information.</param>
        /// <returns>Returns the size of information about stack trace.</returns>
        private static int ComputeLengthStackTraceInfo(StackTrace stackTrace)
        {
            if (null != stackTrace && stackTrace.FrameCount > 0)
            {
                // Example: 10 frames with symbols on reserve 10*128*2 = 2560 characters. Without
                // symbols they reserve 1280.
                return stackTrace.FrameCount * DescriptionLength * (UseSymbolInformation ? 2 : 1);
            }

            return 0;
        }

        /// <summary>
        /// Determines if exception information needs to be anonymized.
        /// </summary>
        /// <param name="exception">Exception information.</param>
        /// <returns>Returns true, if exception information needs to be anonymized, else returns false.</returns>
        public static bool ExceptionInformationRequiresAnonymization(Exception exception)
        {
            // Anonymization applies only when patient info logging is off, or when the
            // anonymization type cannot be found.
            if (!LogPatientInfo)
            {
                FileNotFoundException fnf = exception as FileNotFoundException;
                if (null != fnf)
                {
                    // A FileNotFoundException is hidden only when it has no fusion log.
                    return null == fnf.FusionLog;
                }

                // All IOException types are hidden, which covers file and path names in their
                // messages, along with access-denied errors. Other exception types are always
                // shown.
                return exception is IOException || exception is UnauthorizedAccessException;
            }

            return false;
        }

        /// <summary>
        /// Gets a value indicating whether to log patient info.
        /// This is implemented with dynamicly invoked patient anonymization code the first
        /// time it is called, on subsequent calls nothing is recreated.
        /// </summary>
        private static bool LogPatientInfo
        {
            get
            {
                // Lookup is retried on every call while resolution keeps failing, because a null
                // delegate is never cached.
                if (logPatientInfoGetter == null)
                {
                    Type t = null;

                    // try and resolve the anonymization test method to the nongeneric type PatientAnonymization
                    try
                    {
                        string assemblyName = Assembly.GetExecutingAssembly().FullName;

                        int i = assemblyName.IndexOf(',');

                        // The sibling assembly is loaded with this assembly's version, culture and
                        // public key token: the text from the first comma on is reused.
                        string privateUtilities = "Zentevik.EvvaVex.Private.Base.Utilities" + assemblyName.Substring(i);

                        Assembly asm = Assembly.Load(privateUtilities);

                        t = asm.GetType("Zentevik.EvvaVex.Private.Base.Utilities.DataAccess.PatientAnonymization");
                    }
                    catch (Exception)
                    {
                        try
                        {
                            // Assume running under unit test framework
                            t = System.Type.GetType("Zentevik.EvvaVex.Private.Base.Utilities.DataAccess.PatientAnonymization");
                        }
                        catch (Exception)
                        {
                            // valid for some projects to log ePHI
                        }
                    }

                    if (t != null)
                    {
                        // If the type exists but lacks a public static LogPatientInfo property, pi
                        // is null and this throws outside any catch.
                        PropertyInfo pi = t.GetProperty("LogPatientInfo", BindingFlags.Static | BindingFlags.Public);
                        MethodInfo mi = pi.GetGetMethod();
                        // The bound delegate reads the property's current value on every call, so
                        // changes to the setting take effect without reloading.
                        logPatientInfoGetter = (Func<bool>)Delegate.CreateDelegate(typeof(Func<bool>), mi);
                    }
                }

                if (logPatientInfoGetter == null)
                {
                    // Without the anonymization type, patient info is treated as not loggable, so
                    // matching messages are hidden.
                    return false;
                }
                else
                {
                    return logPatientInfoGetter();
                }
            }
        }
    }
}
