// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging (Enterprise Library logging block): Tracer, which writes the
// start and the end (with the elapsed time) of an operation to System.Diagnostics.Trace under the category it names.
using System;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class Tracer : IDisposable
    {
        private readonly string m_Operation;
        private readonly Stopwatch m_Stopwatch = Stopwatch.StartNew();
        private bool m_Disposed;

        public Tracer(string operation)
        {
            m_Operation = operation;
            Trace.WriteLine(string.Format("Start Trace: Activity '{0}'", Trace.CorrelationManager.ActivityId), m_Operation);
        }

        public void Dispose()
        {
            if (m_Disposed)
            {
                return;
            }

            m_Disposed = true;
            Trace.WriteLine(string.Format("End Trace: Activity '{0}' Elapsed {1} ms", Trace.CorrelationManager.ActivityId, m_Stopwatch.ElapsedMilliseconds), m_Operation);
        }
    }
}
