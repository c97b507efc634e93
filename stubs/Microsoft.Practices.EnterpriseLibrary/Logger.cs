// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging.Logger (Enterprise Library logging block): Write sends the
// message to System.Diagnostics.Trace under its category, with the priority in front.
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public static class Logger
    {
        public static void Write(object message, string category, int priority)
        {
            Trace.WriteLine(string.Format("[{0}] {1}", priority, message), category);
        }
    }
}
