/*
 * The static field builds and registers the trace listener once, on first use of this type. Append
 * does nothing, so events sent to this appender are discarded.
 */
using System.Diagnostics;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository;


namespace CYRETIX.Sequoia.Log4netAppenders.Trace
{
    public class TraceAppender : AppenderSkeleton
    {
        private static readonly TraceListener m_TraceListener = new Log4netTraceListener(LogManager.GetLogger(typeof(System.Diagnostics.Trace)));

        static TraceAppender()
        {
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
        }
    }
}
