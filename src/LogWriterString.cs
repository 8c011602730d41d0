/*
 * Builds log entries through static entry points grouped by category and forwards each one to
 * LogWriter.store, which every method here calls. Each nested class fixes the LogType, and each
 * method name fixes the Severity. The caller supplies the originator, event ID, event type and a
 * description, given either as a numeric description ID with string parameters or as literal text.
 * Only Service methods take a resolution; the other categories pass new LogValue(-1) in that slot.
 * In Standard, a non-null exception replaces the caller's event type with EventType.System, and
 * text descriptions are also passed by ref through LogWriter.AddExceptionToDescription before
 * storing.
 */
using System;
using Zentevik.EvvaVex.Public.Interfaces.Log.Service;

namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging
{
    /// <summary>
    /// Holds no fields or instance members of its own, and every method sits on a nested class, so
    /// callers write LogWriterString.Standard.Error(...) and the like. A new category would be
    /// another nested class that passes its own LogType to LogWriter.store.
    /// </summary>
    public class LogWriterString
    {
        #region Nested type: Trace
        /// <summary>
        /// Trace category: every method passes LogType.Trace and takes no exception and no
        /// resolution, for the severities DebugLow, DebugHigh and Info. Each severity has four
        /// forms: an ID or text description, each with or without the contextInfo, additionalInfo
        /// and binaryData trio.
        /// </summary>
        public class Trace
        {
            #region Public methods

            /// <summary>
            /// Short ID form: the description is built from descriptionID and descriptionParams,
            /// and the exception, contextInfo, additionalInfo and binaryData arguments of
            /// LogWriter.store all receive null. Calling the long form with three nulls makes the
            /// same store call.
            /// </summary>
            public static void DebugLow(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Trace, eventType, Severity.DebugLow, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Long ID form: the same as the short form except that contextInfo, additionalInfo and
            /// binaryData are forwarded as given. A null for any of them matches what the short
            /// form sends.
            /// </summary>
            public static void DebugLow(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Trace, eventType, Severity.DebugLow, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text form: descriptionText goes straight into new LogValue(descriptionText), so no
            /// description ID or parameters are involved.
            /// </summary>
            public static void DebugLow(string originatorID, string eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Trace, eventType, Severity.DebugLow, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Text form with extra data: the same as the text form, with the three optional
            /// arguments forwarded in the order contextInfo, additionalInfo, binaryData, which is
            /// also the order of the last three arguments of LogWriter.store.
            /// </summary>
            public static void DebugLow(string originatorID, string eventID, EventType eventType, string descriptionText, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Trace, eventType, Severity.DebugLow, new LogValue(descriptionText), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// DebugHigh differs from DebugLow only in the Severity value handed to
            /// LogWriter.store. The LogType, argument order and the -1 resolution value are the
            /// same.
            /// </summary>
            public static void DebugHigh(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Trace, eventType, Severity.DebugHigh, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Long ID DebugHigh: the three optional arguments are forwarded, and the exception
            /// slot stays null because Trace never takes one.
            /// </summary>
            public static void DebugHigh(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Trace, eventType, Severity.DebugHigh, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text DebugHigh: the argument flow is the same as text DebugLow, with
            /// Severity.DebugHigh.
            /// </summary>
            public static void DebugHigh(string originatorID, string eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Trace, eventType, Severity.DebugHigh, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Long text DebugHigh: forwards descriptionText as a LogValue and the three optional
            /// arguments unchanged.
            /// </summary>
            public static void DebugHigh(string originatorID, string eventID, EventType eventType, string descriptionText, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Trace, eventType, Severity.DebugHigh, new LogValue(descriptionText), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Info under Trace still records LogType.Trace, so it stays apart from Standard.Info
            /// and Statistical.Info even though the severity is the same. The three differ only in
            /// the LogType argument.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Trace, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Long ID Trace Info: forwards contextInfo, additionalInfo and binaryData, and sends a
            /// null exception.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Trace, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text Trace Info: the literal message and Severity.Info, with nulls for the exception
            /// and the three optional arguments.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Trace, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Long text Trace Info: the same as the text form, plus the three optional arguments.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, string descriptionText, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Trace, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }
            #endregion
        }
        #endregion

        #region Nested type: Standard
        /// <summary>
        /// Standard category: LogType.Standard with the severities Info, Warning, Error, Fatal and
        /// Hazard. Info has the same four forms as in Trace. Warning, Error, Fatal and Hazard each
        /// add three forms that take an Exception, seven per severity. No Standard method takes a
        /// resolution, so each call passes new LogValue(-1).
        /// </summary>
        public class Standard
        {
            #region Public methods

            /// <summary>
            /// Info has no exception form here. A caller with an exception to record must use
            /// Warning, Error, Fatal or Hazard.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Long ID Standard Info: forwards the three optional arguments and sends null in the
            /// exception slot.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text Standard Info: literal description, -1 resolution, and nulls for every trailing
            /// argument.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Long text Standard Info: the same as the text form, plus contextInfo, additionalInfo
            /// and binaryData.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, string descriptionText, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Warning without an exception: the caller's eventType passes through unchanged and
            /// the exception slot is null.
            /// </summary>
            public static void Warning(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Warning, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// ID description with an exception: a non-null exp forces EventType.System, but the
            /// description stays as built from descriptionID and descriptionParams. Unlike the text
            /// forms, AddExceptionToDescription is not called here, so the exception reaches
            /// LogWriter.store only through its own argument.
            /// </summary>
            public static void Warning(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp)
            {
                // Only the local eventType is changed. The parameter is passed by value, so the
                // caller's variable is unaffected. With exp null, this call matches the short ID
                // Warning.
                if (null != exp)
                {
                    // Example: Warning(o, e, someType, 5, p, ex) stores EventType.System, while
                    // Warning(o, e, someType, 5, p, null) stores someType.
                    eventType = EventType.System;
                }

                // exp is forwarded even when null, so in that case LogWriter.store receives the
                // same null the exception-free forms send.
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Warning, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, null, null, null);
            }

            /// <summary>
            /// Long ID form with an exception: the same event-type rule, plus contextInfo,
            /// additionalInfo and binaryData forwarded.
            /// </summary>
            public static void Warning(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                if (null != exp)
                {
                    eventType = EventType.System;
                }

                // The description built from the ID is passed unchanged; only eventType may have
                // been switched above.
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Warning, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text Warning without an exception: the event type is the caller's, and the
            /// description is the literal text.
            /// </summary>
            public static void Warning(string originatorID, string eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Warning, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Text description with an exception: of the Warning forms, only this one and its long
            /// variant can change the description before it is stored.
            /// </summary>
            public static void Warning(string originatorID, string eventID, EventType eventType, string descriptionText, Exception exp)
            {
                // The LogValue is built into a local first, not inline in the store call, because
                // AddExceptionToDescription takes it by ref and may alter or replace it. Built
                // inline, there would be no variable to pass by ref, and the exception would not
                // be folded into the description.
                LogValue description = new LogValue(descriptionText);

                // One null test guards two effects: the event type change and the description
                // change. When exp is null both are skipped, and the stored entry matches the
                // plain text Warning apart from the explicit null exception.
                if (null != exp)
                {
                    eventType = EventType.System;
                    // Runs after the LogValue exists and before the store call, so store sees
                    // whatever this call leaves in the variable. The exception is still passed to
                    // store separately.
                    LogWriter.AddExceptionToDescription(ref description, exp);
                }

                // description here is the possibly updated local, not a fresh new
                // LogValue(descriptionText).
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Warning, description, new LogValue(-1), exp, null, null, null);
            }

            /// <summary>
            /// Long text form with an exception: the same two-step handling of exp, then the three
            /// optional arguments are forwarded.
            /// </summary>
            public static void Warning(string originatorID, string eventID, EventType eventType, string descriptionText, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogValue description = new LogValue(descriptionText);

                if (null != exp)
                {
                    eventType = EventType.System;
                    // As in the short text form, this must come before the store call below for
                    // the change to be stored.
                    LogWriter.AddExceptionToDescription(ref description, exp);
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Warning, description, new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// The Error forms mirror the Warning forms line for line, with Severity.Error. Each
            /// severity has its own copy of the exception handling, so a change to that handling
            /// must be repeated in each copy.
            /// </summary>
            public static void Error(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Error, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// ID form with an exception: exp switches eventType to EventType.System, and the
            /// description is not touched.
            /// </summary>
            public static void Error(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp)
            {
                if (null != exp)
                {
                    eventType = EventType.System;
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Error, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, null, null, null);
            }

            /// <summary>
            /// Long ID Error with an exception: the same switch, plus the three optional arguments.
            /// </summary>
            public static void Error(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                if (null != exp)
                {
                    eventType = EventType.System;
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Error, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text Error without an exception: literal description and nulls for the exception and
            /// optional arguments.
            /// </summary>
            public static void Error(string originatorID, string eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Error, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Text form with an exception: the description is built in a local so
            /// AddExceptionToDescription can update it by ref when exp is non-null.
            /// </summary>
            public static void Error(string originatorID, string eventID, EventType eventType, string descriptionText, Exception exp)
            {
                LogValue description = new LogValue(descriptionText);

                if (null != exp)
                {
                    eventType = EventType.System;
                    LogWriter.AddExceptionToDescription(ref description, exp);
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Error, description, new LogValue(-1), exp, null, null, null);
            }

            /// <summary>
            /// Long text Error with an exception: the same local description and by-ref update,
            /// then the optional arguments go to store.
            /// </summary>
            public static void Error(string originatorID, string eventID, EventType eventType, string descriptionText, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogValue description = new LogValue(descriptionText);

                if (null != exp)
                {
                    eventType = EventType.System;
                    LogWriter.AddExceptionToDescription(ref description, exp);
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Error, description, new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Fatal follows the same pattern with Severity.Fatal. The method itself does nothing
            /// beyond building arguments and calling LogWriter.store.
            /// </summary>
            public static void Fatal(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Fatal, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// ID Fatal with an exception: the event type becomes EventType.System when exp is
            /// non-null, and the description is left as built from the ID.
            /// </summary>
            public static void Fatal(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp)
            {
                if (null != exp)
                {
                    eventType = EventType.System;
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Fatal, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, null, null, null);
            }

            /// <summary>
            /// Long ID Fatal with an exception: the same rule, with contextInfo, additionalInfo and
            /// binaryData forwarded.
            /// </summary>
            public static void Fatal(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                if (null != exp)
                {
                    eventType = EventType.System;
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Fatal, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text Fatal without an exception: the caller's event type and literal text go
            /// straight through.
            /// </summary>
            public static void Fatal(string originatorID, string eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Fatal, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Text Fatal with an exception: the local description may be updated by
            /// AddExceptionToDescription before store sees it.
            /// </summary>
            public static void Fatal(string originatorID, string eventID, EventType eventType, string descriptionText, Exception exp)
            {
                LogValue description = new LogValue(descriptionText);

                if (null != exp)
                {
                    eventType = EventType.System;
                    LogWriter.AddExceptionToDescription(ref description, exp);
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Fatal, description, new LogValue(-1), exp, null, null, null);
            }

            /// <summary>
            /// Long text Fatal with an exception: the same by-ref update, followed by the three
            /// optional arguments.
            /// </summary>
            public static void Fatal(string originatorID, string eventID, EventType eventType, string descriptionText, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogValue description = new LogValue(descriptionText);

                if (null != exp)
                {
                    eventType = EventType.System;
                    LogWriter.AddExceptionToDescription(ref description, exp);
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Fatal, description, new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Hazard is the fifth copy of the Standard pattern, with Severity.Hazard. As in the
            /// other copies, an ID description is left alone when an exception is given.
            /// </summary>
            public static void Hazard(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Hazard, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// ID Hazard with an exception: only eventType changes when exp is non-null.
            /// </summary>
            public static void Hazard(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp)
            {
                if (null != exp)
                {
                    eventType = EventType.System;
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Hazard, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, null, null, null);
            }

            /// <summary>
            /// Long ID Hazard with an exception: the same event-type switch, with the optional
            /// arguments forwarded.
            /// </summary>
            public static void Hazard(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                if (null != exp)
                {
                    eventType = EventType.System;
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Hazard, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text Hazard without an exception: no event-type change, and the literal description
            /// is stored.
            /// </summary>
            public static void Hazard(string originatorID, string eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Hazard, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Text Hazard with an exception: builds the local description, lets
            /// AddExceptionToDescription update it when exp is non-null, then stores it.
            /// </summary>
            public static void Hazard(string originatorID, string eventID, EventType eventType, string descriptionText, Exception exp)
            {
                LogValue description = new LogValue(descriptionText);

                if (null != exp)
                {
                    eventType = EventType.System;
                    LogWriter.AddExceptionToDescription(ref description, exp);
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Hazard, description, new LogValue(-1), exp, null, null, null);
            }

            /// <summary>
            /// Long text Hazard with an exception: the same steps as the short text form, plus the
            /// three optional arguments.
            /// </summary>
            public static void Hazard(string originatorID, string eventID, EventType eventType, string descriptionText, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogValue description = new LogValue(descriptionText);

                if (null != exp)
                {
                    eventType = EventType.System;
                    LogWriter.AddExceptionToDescription(ref description, exp);
                }

                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Hazard, description, new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }
            #endregion
        }
        #endregion

        #region Nested type: Service
        /// <summary>
        /// Service category: LogType.Service with the severities Info, Warning, Error, Fatal and
        /// Hazard, four forms each. Of the categories here, only this one takes a resolution. It
        /// has no exception forms, so eventType is always the caller's value and
        /// AddExceptionToDescription is never called.
        /// </summary>
        public class Service
        {
            #region Public methods

            /// <summary>
            /// ID form: the description and the resolution are each built from an ID plus string
            /// parameters as two separate LogValue values. The resolution fills the slot the other
            /// categories fill with new LogValue(-1).
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, null, null, null);
            }

            /// <summary>
            /// Long ID Service Info: both ID-based values, plus contextInfo, additionalInfo and
            /// binaryData. The exception slot is null.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text form: descriptionText and resolution are both literal strings. There is no
            /// mixed form, so an ID description cannot be paired with a text resolution, or the
            /// other way round.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, string descriptionText, string resolution)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(resolution), null, null, null, null);
            }

            /// <summary>
            /// Long text Service Info: the two literal strings, followed by the three optional
            /// arguments.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, string descriptionText, string resolution, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(resolution), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Service Warning: same layout as Service Info with Severity.Warning; the event type
            /// is never switched, since no exception is accepted.
            /// </summary>
            public static void Warning(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Warning, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, null, null, null);
            }

            public static void Warning(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Warning, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text Service Warning: literal description and resolution, with nulls after them.
            /// </summary>
            public static void Warning(string originatorID, string eventID, EventType eventType, string descriptionText, string resolution)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Warning, new LogValue(descriptionText), new LogValue(resolution), null, null, null, null);
            }

            public static void Warning(string originatorID, string eventID, EventType eventType, string descriptionText, string resolution, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Warning, new LogValue(descriptionText), new LogValue(resolution), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Service Error: ID description and ID resolution with Severity.Error.
            /// </summary>
            public static void Error(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Error, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, null, null, null);
            }

            public static void Error(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Error, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text Service Error: both values are literal text.
            /// </summary>
            public static void Error(string originatorID, string eventID, EventType eventType, string descriptionText, string resolution)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Error, new LogValue(descriptionText), new LogValue(resolution), null, null, null, null);
            }

            public static void Error(string originatorID, string eventID, EventType eventType, string descriptionText, string resolution, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Error, new LogValue(descriptionText), new LogValue(resolution), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Service Fatal: the same two LogValue arguments with Severity.Fatal, and null for the
            /// exception.
            /// </summary>
            public static void Fatal(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Fatal, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, null, null, null);
            }

            public static void Fatal(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Fatal, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text Service Fatal: literal description and resolution, with no optional arguments.
            /// </summary>
            public static void Fatal(string originatorID, string eventID, EventType eventType, string descriptionText, string resolution)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Fatal, new LogValue(descriptionText), new LogValue(resolution), null, null, null, null);
            }

            public static void Fatal(string originatorID, string eventID, EventType eventType, string descriptionText, string resolution, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Fatal, new LogValue(descriptionText), new LogValue(resolution), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Service Hazard: ID description and ID resolution with Severity.Hazard.
            /// </summary>
            public static void Hazard(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Hazard, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, null, null, null);
            }
            /// <summary>
            /// Long ID Service Hazard: forwards the three optional arguments after the two ID-based
            /// values.
            /// </summary>
            public static void Hazard(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Hazard, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text Service Hazard: the literal description and resolution go to store unchanged.
            /// </summary>
            public static void Hazard(string originatorID, string eventID, EventType eventType, string descriptionText, string resolution)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Hazard, new LogValue(descriptionText), new LogValue(resolution), null, null, null, null);
            }

            public static void Hazard(string originatorID, string eventID, EventType eventType, string descriptionText, string resolution, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Service, eventType, Severity.Hazard, new LogValue(descriptionText), new LogValue(resolution), null, contextInfo, additionalInfo, binaryData);
            }
            #endregion
        }
        #endregion

        #region Nested type: Statistical
        /// <summary>
        /// Statistical category: only Info exists, in the same four forms as Trace.Info, using
        /// LogType.Statistical and the -1 resolution value.
        /// </summary>
        public class Statistical
        {
            #region Public methods

            /// <summary>
            /// ID form: the description is built from descriptionID and descriptionParams, and the
            /// exception and optional arguments are null.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Statistical, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Long ID form: forwards contextInfo, additionalInfo and binaryData as given.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, int descriptionID, string[] descriptionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Statistical, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            /// <summary>
            /// Text form: the literal description with Severity.Info and LogType.Statistical.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Statistical, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            /// <summary>
            /// Long text form: the same as the text form, plus the three optional arguments in
            /// store's order.
            /// </summary>
            public static void Info(string originatorID, string eventID, EventType eventType, string descriptionText, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Statistical, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }
            #endregion
        }
        #endregion
    }
}
