// Stand-in for the FensaFen framework (FensaFen.Persistence): restoring a snapshot of another manager's cache (an EntitySet)
// into a manager, as the background validators of the client modules do, and the event a manager raises before it fetches
// from its data source.
using System;
using System.Collections.Generic;
using System.Data;

namespace FensaFen.Persistence
{
  /// <summary>How an entity set is restored into a manager.</summary>
  public class RestoreStrategy
  {
    public RestoreStrategy(bool includeFailedEntities, bool apply, MergeStrategy mergeStrategy)
    {
      IncludeFailedEntities = includeFailedEntities;
      Apply = apply;
      MergeStrategy = mergeStrategy;
    }

    public bool IncludeFailedEntities { get; private set; }

    /// <summary>Whether the restored rows are accepted as unchanged (true) or keep their row states (false).</summary>
    public bool Apply { get; private set; }

    public MergeStrategy MergeStrategy { get; private set; }
  }

  public partial class PersistenceManager
  {
    /// <summary>Raised before the manager reads from its data source.</summary>
    public event EventHandler Fetching;

    void OnFetching()
    {
      EventHandler handler = Fetching;
      if (handler != null) {
        handler(this, EventArgs.Empty);
      }
    }

    /// <summary>Copies the entities of a snapshot (GetEntitySet) into this manager's cache, merged as the strategy says.</summary>
    public void RestoreEntitySet(EntitySet pEntitySet, RestoreStrategy pStrategy)
    {
      List<Entity> entities = new List<Entity>();
      foreach (DataTable table in pEntitySet.DataSet.Tables) {
        foreach (DataRow row in table.Rows) {
          Entity entity = row as Entity;
          if (entity != null) {
            entities.Add(entity);
          }
        }
      }
      ImportEntities(entities, pStrategy.MergeStrategy);
      if (pStrategy.Apply) {
        DataSet.AcceptChanges();
      }
    }
  }
}
