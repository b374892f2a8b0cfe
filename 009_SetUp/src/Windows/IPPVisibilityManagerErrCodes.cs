/*
 * Keeps the most recent setup login error as a process-wide static value and maps each ErrorId to
 * a fixed message. SetLastError records an id and writes its message to the trace error log;
 * GetLastError returns the message for the last recorded id.
 */
namespace SetUp.Windows
{
    # region "QBSetUp Login Error List"
    // close coordination with IPP required while adding/deleting any error code.
    /// <summary>
    /// Error List for SetUp's Login.
    /// </summary>
    public class IPPVisibilityManagerErrCodes
    {
        public enum ErrorId
        {
            UnknownError = 0,
            ININotReady,
            IPPNotReady,
            SkuNotsupported,
            CountryNotReady,
            SampleCompanyFileNotSupported,
            NotSingleLicence,
            DisabledFromConfig
        };

        struct Error
        {
            public ErrorId id;
            public string str;
        };

        /// <summary>
        /// Looked up by casting the id to int, so entry n must belong to the enum member with value
        /// n. Adding a member needs a matching entry in the same position.
        /// </summary>
        static Error[] m_ErrorDetails = new Error[]

        {
            new Error() { id = ErrorId.UnknownError, str = "Unknown Error. Please check log files for more details." },
            new Error() { id = ErrorId.ININotReady, str = "This functionality is disabled through INI file." },
            new Error() { id = ErrorId.IPPNotReady, str = "IPP service is down. Please try later." },
            new Error() { id = ErrorId.SkuNotsupported, str = "This feature is not supported for this SKU." },
            new Error() { id = ErrorId.CountryNotReady, str = "This feature is not supported for this country."},
            new Error() { id = ErrorId.SampleCompanyFileNotSupported, str = "This feature is not supported for sample company files."},
            new Error() { id = ErrorId.NotSingleLicence, str = "This feature is not supported for multi licence flavor of Quickbooks."},
            new Error() { id = ErrorId.DisabledFromConfig, str = "This feature is suppressed from configuration file."}
        };

        /// <summary>
        /// Defaults to UnknownError, so calling GetLastError before any SetLastError returns the
        /// unknown-error message.
        /// </summary>
        private static ErrorId m_lastErrId;

        public static void SetLastError(ErrorId errId)
        {
            // Ids at or past the table's end fall back to UnknownError. DisabledFromConfig is 7
            // and the table holds 8 entries, so 8 > 7 keeps it.
            if (m_ErrorDetails.Length > (int)errId)
            {
                m_lastErrId = errId;
            }
            else
            {
                m_lastErrId = ErrorId.UnknownError;
            }
            ManagedCommon.Utils.Tracing.TraceMessage.Error(m_ErrorDetails[(int)m_lastErrId].str);
        }

        public static string GetLastError()
        {
            return m_ErrorDetails[(int)m_lastErrId].str;
        }
    }


    # endregion "QBSetUp Login Error List"
}
