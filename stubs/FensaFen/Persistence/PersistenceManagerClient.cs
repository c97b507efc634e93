// Stand-in for FensaFen.Persistence (DevForce-style persistence): what the client asks of its persistence manager besides
// fetching and saving: connecting (the stand-in reads its data sources directly, so there is no server to connect to), taking
// entities out of the cache, refetching them, clearing checkpoints (the stand-in keeps none), and running a method of a type
// that the server side would load (here it runs in this process).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace FensaFen.Persistence {
  public partial class PersistenceManager {
    /// <summary>The stand-in has no business object server to connect to.</summary>
    public void Connect() { }

    /// <summary>Nothing to clear: the stand-in keeps no checkpoints.</summary>
    public void ClearCheckpoints() { }

    /// <summary>Takes the entity out of the cache without deleting it from its data source.</summary>
    public void RemoveEntity(Entity pEntity, bool pRemoveChildren) {
      if (pEntity != null && pEntity.Table != null && pEntity.RowState != System.Data.DataRowState.Detached) pEntity.Table.Rows.Remove(pEntity);
    }

    public void RemoveEntities(IEnumerable pEntities) {
      foreach (var entity in pEntities.Cast<Entity>().ToList()) RemoveEntity(entity, true);
    }

    public void RefetchEntities<T>(IEnumerable<T> pEntities, MergeStrategy pStrategy) where T : Entity {
      RefetchEntities(pEntities.Cast<Entity>(), pStrategy);
    }

    /// <summary>Runs the static method <paramref name="pMethodName"/> of the type named <paramref name="pTypeName"/> with the arguments.</summary>
    public object InvokeServerMethod(string pTypeName, string pMethodName, params object[] pArgs) {
      var type = Type.GetType(pTypeName, true);
      var method = type.GetMethod(pMethodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
      if (method == null) throw new ArgumentException("No static method " + pMethodName + " on " + pTypeName + ".");
      try { return method.Invoke(null, pArgs); }
      catch (TargetInvocationException ex) { throw ex.InnerException ?? ex; }
    }
  }
}
