// Stand-in for the FensaFen framework (FensaFen.Util): the framework's trace output, written to System.Diagnostics.Trace.
using System.Diagnostics;

namespace FensaFen.Util
{
  public static class TraceFns
  {
    public static void WriteLine(string pMessage)
    {
      Trace.WriteLine(pMessage, "FensaFen");
      TracePublisher.LocalInstance.Publish(pMessage);
    }

    public static void Flush() { Trace.Flush(); }
  }
}
