// Stand-in for the FensaFen framework (FensaFen.Persistence, .Persistence.Rdb): the save options, transaction settings and
// query timeout that the declaration data provider (part 202) sets. The cache saves in memory, so they are held, not applied.
using System;
using System.Transactions;
using FensaFen.Persistence.Rdb;

namespace FensaFen.Persistence
{
  public partial class PersistenceManager
  {
    SaveOptions mDefaultSaveOptions;

    /// <summary>The options of a SaveChanges call that names none.</summary>
    public SaveOptions DefaultSaveOptions
    {
      get { return mDefaultSaveOptions ?? (mDefaultSaveOptions = new SaveOptions()); }
      set { mDefaultSaveOptions = value; }
    }
  }

  /// <summary>Whether a save enlists in a distributed (DTC) transaction.</summary>
  public enum UseDTCOption
  {
    Never,
    Required,
    Default,
    /// <summary>118's names for a save that always enlists in a distributed transaction.</summary>
    AlwaysUse, RequiredAlways,
    /// <summary>206's name: a distributed transaction only where the save needs one.</summary>
    Auto,
    /// <summary>244's name: never a distributed transaction.</summary>
    Disabled,
    /// <summary>215's names: a save that always enlists (Enabled), one only where the save needs it (UseDTCWhenNeeded).</summary>
    Enabled, UseDTCWhenNeeded
  }

  /// <summary>The transaction a save runs in.</summary>
  [Serializable]
  public class TransactionSettings
  {
    public TransactionSettings(UseDTCOption pUseDTC, IsolationLevel pIsolationLevel, TimeSpan pTimeout)
    {
      UseDTC = pUseDTC;
      IsolationLevel = pIsolationLevel;
      Timeout = pTimeout;
    }

    public UseDTCOption UseDTC { get; private set; }
    public IsolationLevel IsolationLevel { get; private set; }
    public TimeSpan Timeout { get; private set; }
  }
}

namespace FensaFen.Persistence.Rdb
{
  public partial class RdbQuery
  {
    /// <summary>Seconds the database may take to answer (0: its default).</summary>
    public int CommandTimeout { get; set; }
  }
}
