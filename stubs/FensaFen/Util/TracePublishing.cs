// Stand-in for the FensaFen framework (FensaFen.Util): the trace publisher that the framework's trace output goes to,
// its subscribers, and the program's command-line arguments. Publishing stays in process: MakeRemotable opens no channel.
using System;
using System.Linq;

namespace FensaFen.Util
{
  /// <summary>One trace line.</summary>
  [Serializable]
  public class TraceMessage
  {
    public TraceMessage(string pMessage)
    {
      Message = pMessage;
      Timestamp = DateTime.Now;
    }

    public string Message { get; private set; }
    public DateTime Timestamp { get; private set; }
  }

  public class PublishEventArgs : EventArgs
  {
    public PublishEventArgs(TraceMessage pTraceMessage) { TraceMessage = pTraceMessage; }

    public TraceMessage TraceMessage { get; private set; }
  }

  /// <summary>Hands each trace line (TraceFns.WriteLine) on to its subscribers.</summary>
  public class TracePublisher
  {
    static readonly TracePublisher sLocalInstance = new TracePublisher();

    /// <summary>The publisher of this process.</summary>
    public static TracePublisher LocalInstance { get { return sLocalInstance; } }

    internal event EventHandler<PublishEventArgs> Published;

    /// <summary>Whether remote subscribers may attach (no remoting channel is opened in this stand-in).</summary>
    public bool IsRemotable { get; private set; }

    public void MakeRemotable() { IsRemotable = true; }

    public void Publish(string pMessage)
    {
      EventHandler<PublishEventArgs> handler = Published;
      if (handler != null) {
        handler(this, new PublishEventArgs(new TraceMessage(pMessage)));
      }
    }
  }

  /// <summary>Receives the trace lines of a publisher through its Publish event.</summary>
  public class TraceSubscriber
  {
    TracePublisher mPublisher;

    public static TraceSubscriber CreateInstance() { return new TraceSubscriber(); }

    public event EventHandler<PublishEventArgs> Publish;

    public void StartSubscription(TracePublisher pPublisher)
    {
      StopSubscription();
      mPublisher = pPublisher;
      mPublisher.Published += OnPublished;
    }

    public void StopSubscription()
    {
      if (mPublisher != null) {
        mPublisher.Published -= OnPublished;
        mPublisher = null;
      }
    }

    void OnPublished(object pSender, PublishEventArgs pArgs)
    {
      EventHandler<PublishEventArgs> handler = Publish;
      if (handler != null) {
        handler(this, pArgs);
      }
    }
  }

  /// <summary>The program's command-line arguments.</summary>
  public static class CommandLineArgs
  {
    /// <summary>Whether the command line holds the parameter, written as /name, -name or name.</summary>
    public static bool IsParameterPresent(string pName)
    {
      return Environment.GetCommandLineArgs().Skip(1)
        .Any(arg => string.Equals(arg.TrimStart('/', '-'), pName, StringComparison.OrdinalIgnoreCase));
    }
  }
}
