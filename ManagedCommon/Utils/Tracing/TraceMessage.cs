using System.Diagnostics;

namespace ManagedCommon.Utils.Tracing
{
    /// <summary>
    /// The program's trace: each message goes to the System.Diagnostics trace listeners with its level.
    /// </summary>
    public static class TraceMessage
    {
        public static void Debug(string message)
        {
            Trace.WriteLine(message, "Debug");
        }

        public static void Info(string message)
        {
            Trace.TraceInformation(message);
        }

        public static void Warning(string message)
        {
            Trace.TraceWarning(message);
        }

        public static void Error(string message)
        {
            Trace.TraceError(message);
        }
    }
}
