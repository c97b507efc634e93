// Stand-in for the FensaFen framework (FensaFen.Persistence.Server): the business object server's hosting, started over
// .NET Remoting or WCF. A plain stand-in: persistence runs in process in this stand-in (see Server.cs), so starting the
// server opens no endpoint; it records that the service runs and traces it.
namespace FensaFen.Persistence.Server
{
  /// <summary>Hosts the persistence service over .NET Remoting.</summary>
  public static class PersistenceServiceConfigurator
  {
    public static bool IsRunning { get; private set; }

    public static void Start(bool pSecure)
    {
      IsRunning = true;
      FensaFen.Util.TraceFns.WriteLine("Persistence service started (.NET Remoting; in process, no endpoint opened)");
    }

    public static void Stop()
    {
      IsRunning = false;
      FensaFen.Util.TraceFns.WriteLine("Persistence service stopped");
    }
  }

  /// <summary>Hosts the persistence service over WCF.</summary>
  public static class WcfPersistenceServiceConfiguratorWrapper
  {
    public static bool IsRunning { get; private set; }

    public static void Start(bool pSecure)
    {
      IsRunning = true;
      FensaFen.Util.TraceFns.WriteLine("Persistence service started (WCF; in process, no endpoint opened)");
    }

    public static void Stop()
    {
      IsRunning = false;
      FensaFen.Util.TraceFns.WriteLine("Persistence service stopped");
    }
  }
}
