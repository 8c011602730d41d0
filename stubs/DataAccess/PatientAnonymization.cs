// Stand-in for the private base assembly Zentevik.EvvaVex.Private.Base.Utilities, which is not
// part of this repository: just enough for the logging toolkit to run.
namespace Zentevik.EvvaVex.Private.Base.Utilities.DataAccess
{
    /// <summary>
    /// The process-wide patient anonymization setting.
    /// </summary>
    public static class PatientAnonymization
    {
        /// <summary>
        /// Gets or sets a value indicating whether patient info may be logged. False, the default,
        /// hides exception messages that may hold patient data.
        /// </summary>
        public static bool LogPatientInfo { get; set; }
    }
}
