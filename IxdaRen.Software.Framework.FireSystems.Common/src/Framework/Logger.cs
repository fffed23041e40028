using System.Diagnostics;

namespace IxdaRen.Software.Framework.Common
{
    /// <summary>
    /// Writes the framework's log messages to the trace listeners.
    /// </summary>
    public static class Logger
    {
        public static void Write(string message)
        {
            Trace.WriteLine(message);
        }
    }
}
