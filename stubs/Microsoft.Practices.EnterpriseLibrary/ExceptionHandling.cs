// Stand-in for Microsoft.Practices.EnterpriseLibrary.ExceptionHandling (Enterprise Library exception handling block):
// every policy acts as the block's default post-handling action, NotifyRethrow: the exception is traced and the
// caller is told to rethrow it.
using System;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public static class ExceptionPolicy
    {
        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            if (exceptionToHandle == null) throw new ArgumentNullException("exceptionToHandle");
            Trace.TraceError("[{0}] {1}", policyName, exceptionToHandle);
            return true;
        }
    }
}
