/*
 * Routes System.Diagnostics.Trace output into log4net at Debug level. Constructing an instance
 * registers it with Trace.Listeners, and the static logger field means the most recently passed
 * logger serves every instance.
 */
using System.Diagnostics;
using log4net;


namespace CYRETIX.Sequoia.Log4netAppenders.Trace
{
    public class Log4netTraceListener : TraceListener
    {
        private static ILog m_Logger;

        public Log4netTraceListener(ILog logger)
        {
            m_Logger = logger;
            System.Diagnostics.Trace.Listeners.Add(this);
        }

        public override void Write(string message)
        {
            m_Logger.Debug(message);
        }

        public override void WriteLine(string message)
        {
            m_Logger.Debug(message);
        }
    }
}
