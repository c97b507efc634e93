// Stand-in for the FensaFen framework (FensaFen.Persistence): what the services' session extensions (part 206) call on a
// PersistenceManager: a login that hands back the session bundle, a tag, and checkpoints (a copy of the cache taken at
// BeginCheckpoint, put back by a rollback), kept in memory like the rest of the cache.
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;

namespace FensaFen.Persistence
{
  /// <summary>What a login hands back: the principal of the logged-in user.</summary>
  [Serializable]
  public class SessionBundle
  {
    public SessionBundle(IPrincipal pPrincipal) { Principal = pPrincipal; }

    public IPrincipal Principal { get; private set; }
  }

  public partial class PersistenceManager
  {
    readonly Stack<Dictionary<Type, DataTable>> mCheckpoints = new Stack<Dictionary<Type, DataTable>>();

    /// <summary>Whatever the application keeps with the manager.</summary>
    public object Tag { get; set; }

    /// <summary>Whether a checkpoint is open.</summary>
    public bool IsCheckpointing { get { return mCheckpoints.Count > 0; } }

    /// <summary>Keeps a copy of the cache to roll back to; returns the number of open checkpoints.</summary>
    public int BeginCheckpoint()
    {
      Dictionary<Type, DataTable> snapshot = new Dictionary<Type, DataTable>();
      foreach (KeyValuePair<Type, EntityTable> pair in mTables) {
        snapshot[pair.Key] = pair.Value.Copy();
      }
      mCheckpoints.Push(snapshot);
      return mCheckpoints.Count;
    }

    /// <summary>Puts the cache back as it was at the last checkpoint and closes it; returns the number still open.</summary>
    public int RollbackCheckpoint()
    {
      if (mCheckpoints.Count == 0) {
        throw new InvalidOperationException("There is no checkpoint to roll back to.");
      }
      Dictionary<Type, DataTable> snapshot = mCheckpoints.Pop();
      bool enforceConstraints = mDataSet.EnforceConstraints;
      mDataSet.EnforceConstraints = false;
      try {
        foreach (KeyValuePair<Type, EntityTable> pair in mTables) {
          pair.Value.Clear();
          DataTable rows;
          if (snapshot.TryGetValue(pair.Key, out rows)) {
            pair.Value.Merge(rows, false, MissingSchemaAction.Ignore);
          }
        }
      } finally {
        mDataSet.EnforceConstraints = enforceConstraints;
      }
      return mCheckpoints.Count;
    }

    /// <summary>Puts the cache back as it was at the first open checkpoint and closes them all.</summary>
    public void RollbackCheckpoints()
    {
      while (mCheckpoints.Count > 0) {
        RollbackCheckpoint();
      }
    }
  }
}
