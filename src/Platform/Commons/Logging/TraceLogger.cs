/*
 * Sends fatal errors as Trace error events and flushes the listeners at once.
 */
using System.Diagnostics;

namespace Torravan.Platform.Commons.Logging
{
    public class TraceLogger : ILogger
    {
        public void FatalErrorFormat(string format, params object[] args)
        {
            Trace.TraceError(format, args);
            Trace.Flush();
        }
    }
}
