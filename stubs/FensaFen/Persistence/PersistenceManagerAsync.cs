// Stand-in for FensaFen.Persistence (DevForce-style persistence): the asynchronous fetch. The query runs on a pool thread and
// GetEntitiesCompleted is raised on the caller's synchronization context (the UI thread in the client), with the entities or the error.
using System;
using System.Collections;
using System.ComponentModel;
using System.Threading;

namespace FensaFen.Persistence {
  public class GetEntitiesCompletedEventArgs : AsyncCompletedEventArgs {
    public GetEntitiesCompletedEventArgs(IList entities, Exception error, object userState) : base(error, false, userState) { Entities = entities; }
    /// <summary>The entities fetched (null when the fetch failed).</summary>
    public IList Entities { get; private set; }
    /// <summary>The interval at which the fetch reports progress; -1 for none.</summary>
    public int TimerInterval { get; set; }
  }

  public partial class PersistenceManager {
    public event EventHandler<GetEntitiesCompletedEventArgs> GetEntitiesCompleted;
    readonly System.Collections.Generic.HashSet<object> mCancelledFetches = new System.Collections.Generic.HashSet<object>();

    /// <summary>Drops the result of the fetch started with <paramref name="pUserState"/>: GetEntitiesCompleted is not raised for it.</summary>
    public void CancelAsync(object pUserState) { lock (mCancelledFetches) mCancelledFetches.Add(pUserState); }

    public void GetEntitiesAsync(IEntityQuery pQuery, QueryStrategy pStrategy, object pUserState) {
      GetEntitiesAsync<Entity>(pQuery, pStrategy, pUserState, -1);
    }

    public void GetEntitiesAsync<T>(IEntityQuery pQuery, QueryStrategy pStrategy, object pUserState, int pTimerInterval) where T : Entity {
      var context = SynchronizationContext.Current ?? new SynchronizationContext();
      ThreadPool.QueueUserWorkItem(state => {
        GetEntitiesCompletedEventArgs args;
        try { args = new GetEntitiesCompletedEventArgs(GetEntities<T>(pQuery, pStrategy), null, pUserState); }
        catch (Exception ex) { args = new GetEntitiesCompletedEventArgs(null, ex, pUserState); }
        args.TimerInterval = pTimerInterval;
        context.Post(a => {
          lock (mCancelledFetches) { if (pUserState != null && mCancelledFetches.Remove(pUserState)) return; }
          GetEntitiesCompleted?.Invoke(this, (GetEntitiesCompletedEventArgs)a);
        }, args);
      });
    }
  }
}
