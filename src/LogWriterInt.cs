using System;
using Zentevik.EvvaVex.Public.Interfaces.Log.Service;
#if SERVER
using Zentevik.EvvaVex.Private.Interfaces.LogServer;
#endif

namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging
{
    public class LogWriterInt
    {
        #region LogWriter methods for ExecSummary logdata.

        public class Trace
        {
            #region ExecSummary.

            /// <param name="originatorID">originatorID is the id of the log originator</param>
            /// <param name="eventID">eventID is log data id</param>
            /// <param name="eventType">eventType is the type of the logged event</param>
            /// <param name="descriptionID">descriptionID is the log entry tag number or log message tag number</param>
            /// <summary>
            ///		Writes an ExecSummary log entry with DebugLow severity.
            /// </summary>
            public static void DebugLow(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.ExecSummary, eventType, Severity.DebugLow, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            public static void DebugLow(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ExecSummary, eventType, Severity.DebugLow, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            public static void DebugLow(int originatorID, int eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.ExecSummary, eventType, Severity.DebugLow, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            public static void DebugLow(int originatorID, int eventID, EventType eventType, string descriptionText, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ExecSummary, eventType, Severity.DebugLow, new LogValue(descriptionText), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            /// <param name="originatorID">originatorID is the id of the log originator</param>
            /// <param name="eventID">eventID is log data id</param>
            /// <param name="eventType">eventType is the type of the logged event</param>
            /// <param name="descriptionID">descriptionID is the log entry tag number or log message tag number</param>
            /// <summary>
            ///		Writes an ExecSummary log entry with DebugHigh severity.
            /// </summary>
            public static void DebugHigh(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.ExecSummary, eventType, Severity.DebugHigh, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            public static void DebugHigh(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ExecSummary, eventType, Severity.DebugHigh, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            public static void DebugHigh(int originatorID, int eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.ExecSummary, eventType, Severity.DebugHigh, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            public static void DebugHigh(int originatorID, int eventID, EventType eventType, string descriptionText, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ExecSummary, eventType, Severity.DebugHigh, new LogValue(descriptionText), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            /// <param name="originatorID">originatorID is the id of the log originator</param>
            /// <param name="eventID">eventID is log data id</param>
            /// <param name="eventType">eventType is the type of the logged event</param>
            /// <param name="descriptionID">descriptionID is the log entry tag number or log message tag number</param>
            /// <summary>
            ///		Writes an ExecSummary log entry with Info severity.
            /// </summary>
            public static void Info(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.ExecSummary, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            public static void Info(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ExecSummary, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            public static void Info(int originatorID, int eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.ExecSummary, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            public static void Info(int originatorID, int eventID, EventType eventType, string descriptionText, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ExecSummary, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }
            #endregion
        }
        #endregion

        #region LogWriter methods for Standard Log LogData.

        public class Standard
        {
            #region Standard.
            public static void Info(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            public static void Info(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            public static void Info(int originatorID, int eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            public static void Info(int originatorID, int eventID, EventType eventType, string descriptionText, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }
            #endregion

            #region Standard.Warning.
            public static void Warning(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Warning, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            public static void Warning(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp)
            {
                if (exp != null) eventType = EventType.Technical;
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Warning, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, null, null, null);
            }

            public static void Warning(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                if (exp != null) eventType = EventType.Technical;
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Warning, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }

            public static void Warning(int originatorID, int eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Warning, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            public static void Warning(int originatorID, int eventID, EventType eventType, string descriptionText, Exception exp)
            {
                LogValue descriptionLogValue = new LogValue(descriptionText);
                if (exp != null)
                {
                    eventType = EventType.Technical;
                    LogWriter.AddExceptionToDescription(ref descriptionLogValue, exp);
                }
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Warning, descriptionLogValue, new LogValue(-1), exp, null, null, null);
            }

            public static void Warning(int originatorID, int eventID, EventType eventType, string descriptionText, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogValue descriptionLogValue = new LogValue(descriptionText);
                if (exp != null)
                {
                    eventType = EventType.Technical;
                    LogWriter.AddExceptionToDescription(ref descriptionLogValue, exp);
                }
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Warning, descriptionLogValue, new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }
            #endregion

            #region Standard.Error.
            public static void Error(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Error, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            public static void Error(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp)
            {
                if (exp != null) eventType = EventType.Technical;
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Error, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, null, null, null);
            }

            public static void Error(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                if (exp != null) eventType = EventType.Technical;
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Error, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }

            public static void Error(int originatorID, int eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Error, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            public static void Error(int originatorID, int eventID, EventType eventType, string descriptionText, Exception exp)
            {
                LogValue descriptionLogValue = new LogValue(descriptionText);
                if (exp != null)
                {
                    eventType = EventType.Technical;
                    LogWriter.AddExceptionToDescription(ref descriptionLogValue, exp);
                }
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Error, descriptionLogValue, new LogValue(-1), exp, null, null, null);
            }

            public static void Error(int originatorID, int eventID, EventType eventType, string descriptionText, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogValue descriptionLogValue = new LogValue(descriptionText);
                if (exp != null)
                {
                    eventType = EventType.Technical;
                    LogWriter.AddExceptionToDescription(ref descriptionLogValue, exp);
                }
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Error, descriptionLogValue, new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }
            #endregion

            #region Standard.Fatal.
            public static void Fatal(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Fatal, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            public static void Fatal(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp)
            {
                if (exp != null) eventType = EventType.Technical;
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Fatal, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, null, null, null);
            }

            public static void Fatal(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                if (exp != null) eventType = EventType.Technical;
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Fatal, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }

            public static void Fatal(int originatorID, int eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Fatal, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            public static void Fatal(int originatorID, int eventID, EventType eventType, string descriptionText, Exception exp)
            {
                LogValue descriptionLogValue = new LogValue(descriptionText);
                if (exp != null)
                {
                    eventType = EventType.Technical;
                    LogWriter.AddExceptionToDescription(ref descriptionLogValue, exp);
                }
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Fatal, descriptionLogValue, new LogValue(-1), exp, null, null, null);
            }

            public static void Fatal(int originatorID, int eventID, EventType eventType, string descriptionText, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogValue descriptionLogValue = new LogValue(descriptionText);
                if (exp != null)
                {
                    eventType = EventType.Technical;
                    LogWriter.AddExceptionToDescription(ref descriptionLogValue, exp);
                }
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Fatal, descriptionLogValue, new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }
            #endregion

            #region Standard.Hazard.
            public static void Hazard(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Hazard, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            public static void Hazard(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp)
            {
                if (exp != null) eventType = EventType.Technical;
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Hazard, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, null, null, null);
            }

            public static void Hazard(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                if (exp != null) eventType = EventType.Technical;
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Hazard, new LogValue(descriptionID, descriptionParams), new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }

            public static void Hazard(int originatorID, int eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Hazard, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            public static void Hazard(int originatorID, int eventID, EventType eventType, string descriptionText, Exception exp)
            {
                LogValue descriptionLogValue = new LogValue(descriptionText);
                if (exp != null)
                {
                    eventType = EventType.Technical;
                    LogWriter.AddExceptionToDescription(ref descriptionLogValue, exp);
                }
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Hazard, descriptionLogValue, new LogValue(-1), exp, null, null, null);
            }

            public static void Hazard(int originatorID, int eventID, EventType eventType, string descriptionText, Exception exp, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogValue descriptionLogValue = new LogValue(descriptionText);
                if (exp != null)
                {
                    eventType = EventType.Technical;
                    LogWriter.AddExceptionToDescription(ref descriptionLogValue, exp);
                }
                LogWriter.store(originatorID, eventID, LogType.Standard, eventType, Severity.Hazard, descriptionLogValue, new LogValue(-1), exp, contextInfo, additionalInfo, binaryData);
            }
            #endregion
        }
        #endregion

        #region LogWriter methods for Standard Log LogData [Service Version]

        public class Service
        {
            #region LogWriter methods for Log's Information type.

            public static void Info(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, null, null, null);
            }

            public static void Info(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, contextInfo, additionalInfo, binaryData);
            }

            public static void Info(int originatorID, int eventID, EventType eventType, string descriptionText, string resolution)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(resolution), null, null, null, null);
            }

            public static void Info(int originatorID, int eventID, EventType eventType, string descriptionText, string resolution, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(resolution), null, contextInfo, additionalInfo, binaryData);
            }
            #endregion

            #region LogWriter methods for Log's Warning type.

            public static void Warning(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Warning, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, null, null, null);
            }

            public static void Warning(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Warning, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, contextInfo, additionalInfo, binaryData);
            }

            public static void Warning(int originatorID, int eventID, EventType eventType, string descriptionText, string resolution)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Warning, new LogValue(descriptionText), new LogValue(resolution), null, null, null, null);
            }

            public static void Warning(int originatorID, int eventID, EventType eventType, string descriptionText, string resolution, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Warning, new LogValue(descriptionText), new LogValue(resolution), null, contextInfo, additionalInfo, binaryData);
            }
            #endregion

            #region LogWriter methods for Log's Error type.

            public static void Error(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Error, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, null, null, null);
            }

            public static void Error(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Error, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, contextInfo, additionalInfo, binaryData);
            }

            public static void Error(int originatorID, int eventID, EventType eventType, string descriptionText, string resolution)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Error, new LogValue(descriptionText), new LogValue(resolution), null, null, null, null);
            }

            public static void Error(int originatorID, int eventID, EventType eventType, string descriptionText, string resolution, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Error, new LogValue(descriptionText), new LogValue(resolution), null, contextInfo, additionalInfo, binaryData);
            }
            #endregion

            #region LogWriter methods for Log's Fatal type.

            public static void Fatal(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Fatal, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, null, null, null);
            }

            public static void Fatal(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Fatal, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, contextInfo, additionalInfo, binaryData);
            }

            public static void Fatal(int originatorID, int eventID, EventType eventType, string descriptionText, string resolution)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Fatal, new LogValue(descriptionText), new LogValue(resolution), null, null, null, null);
            }

            public static void Fatal(int originatorID, int eventID, EventType eventType, string descriptionText, string resolution, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Fatal, new LogValue(descriptionText), new LogValue(resolution), null, contextInfo, additionalInfo, binaryData);
            }
            #endregion

            #region LogWriter methods for Log's Hazard type.

            public static void Hazard(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Hazard, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, null, null, null);
            }

            public static void Hazard(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, int resolutionID, string[] resolutionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Hazard, new LogValue(descriptionID, descriptionParams), new LogValue(resolutionID, resolutionParams), null, contextInfo, additionalInfo, binaryData);
            }

            public static void Hazard(int originatorID, int eventID, EventType eventType, string descriptionText, string resolution)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Hazard, new LogValue(descriptionText), new LogValue(resolution), null, null, null, null);
            }

            public static void Hazard(int originatorID, int eventID, EventType eventType, string descriptionText, string resolution, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.ServiceStandard, eventType, Severity.Hazard, new LogValue(descriptionText), new LogValue(resolution), null, contextInfo, additionalInfo, binaryData);
            }
            #endregion
        }
        #endregion

        #region LogWriter methods for Statistical Log LogData
        public class Statistical
        {
            #region LogWriter methods for Log's Information type.

            public static void Info(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams)
            {
                LogWriter.store(originatorID, eventID, LogType.Statistical, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, null, null, null);
            }

            public static void Info(int originatorID, int eventID, EventType eventType, int descriptionID, string[] descriptionParams, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Statistical, eventType, Severity.Info, new LogValue(descriptionID, descriptionParams), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }

            public static void Info(int originatorID, int eventID, EventType eventType, string descriptionText)
            {
                LogWriter.store(originatorID, eventID, LogType.Statistical, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(-1), null, null, null, null);
            }

            public static void Info(int originatorID, int eventID, EventType eventType, string descriptionText, string contextInfo, string additionalInfo, byte[] binaryData)
            {
                LogWriter.store(originatorID, eventID, LogType.Statistical, eventType, Severity.Info, new LogValue(descriptionText), new LogValue(-1), null, contextInfo, additionalInfo, binaryData);
            }
            #endregion
        }
        #endregion
    }
}
