// Stand-in for the FensaFen framework (FensaFen.Util): the framework's configuration, read from FensaFen.ibconfig in the
// program's folder (<rdbKeys><rdbKey name="default" databaseProduct="…" connection="…" /></rdbKeys>).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace FensaFen.Util
{
  public class FensaFenConfig
  {
    public const string FileName = "FensaFen.ibconfig";

    private static FensaFenConfig sInstance;

    /// <summary>The configuration of this program (read once).</summary>
    public static FensaFenConfig Instance
    {
      get { return sInstance ?? (sInstance = Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName))); }
    }

    public FensaFenConfig() { RdbKeys = new List<RdbKeyElement>(); Remoting = new RemotingElement(); }

    /// <summary>The assemblies searched for entity types (none named: every loaded assembly).</summary>
    public List<string> ProbeAssemblyNames { get; } = new List<string>();

    /// <summary>How clients reach the business object server (<remoting><communicationsTechnology>…</communicationsTechnology></remoting>).</summary>
    public RemotingElement Remoting { get; private set; }

    /// <summary>The relational data source keys.</summary>
    public List<RdbKeyElement> RdbKeys { get; private set; }

    /// <summary>Reads a configuration file; a missing file gives an empty configuration.</summary>
    public static FensaFenConfig Load(string pFileName)
    {
      var config = new FensaFenConfig();
      if (!File.Exists(pFileName)) return config;
      config.RdbKeys.AddRange(XDocument.Load(pFileName).Descendants("rdbKeys").Elements("rdbKey").Select(x => new RdbKeyElement
      {
        Name = (string)x.Attribute("name"),
        DatabaseProduct = (string)x.Attribute("databaseProduct"),
        Connection = (string)x.Attribute("connection")
      }));
      CommunicationsTechnology technology;
      if (Enum.TryParse((string)XDocument.Load(pFileName).Descendants("remoting").Elements("communicationsTechnology").FirstOrDefault(), true, out technology)) {
        config.Remoting.CommunicationsTechnology = technology;
      }
      return config;
    }
  }

  /// <summary>The technology the business object server is reached by.</summary>
  public enum CommunicationsTechnology
  {
    DotNetRemoting,
    WindowsCommunicationFoundation
  }

  /// <summary>The remoting settings of the configuration.</summary>
  public class RemotingElement
  {
    public CommunicationsTechnology CommunicationsTechnology { get; set; }
  }

  /// <summary>A relational data source key of the configuration.</summary>
  public class RdbKeyElement
  {
    public string Name { get; set; }
    public string DatabaseProduct { get; set; }
    public string Connection { get; set; }
  }
}
