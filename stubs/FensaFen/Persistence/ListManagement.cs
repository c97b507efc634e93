// Stand-in for FensaFen.Persistence / FensaFen.Util (DevForce-style persistence): the contract of a manager that keeps entity
// lists up to date with the persistence manager's cache, and an event handler that holds its target weakly, so that a list
// manager listening to a data table does not keep itself alive.
using System;
using System.Collections;
using System.Reflection;

namespace FensaFen.Persistence {
  public interface IListManager {
    bool ContainsList(IList pList);
    void ManageList(IList pList);
    void ManageList(IList pList, bool pRefresh);
    void RefreshAllLists();
    void RefreshList(IList pList);
    void UnmanageList(IList pList);
  }

  /// <summary>A list that a list manager keeps up to date.</summary>
  public interface IHasListManager {
    IListManager ListManager { get; set; }
  }
}

namespace FensaFen.Util {
  /// <summary>Wraps <c>handler</c> so that the event source holds its target only weakly; once the target is collected the
  /// handler does nothing. Converts to the event's delegate type (TDelegate) for subscribing.</summary>
  public class WeakEventHandler<TDelegate, TArgs> where TArgs : EventArgs {
    readonly WeakReference mTarget;
    readonly MethodInfo mMethod;
    readonly TDelegate mDelegate;

    public WeakEventHandler(Action<object, TArgs> handler, string eventName) {
      mTarget = handler.Target == null ? null : new WeakReference(handler.Target);
      mMethod = handler.Method;
      EventName = eventName;
      Action<object, TArgs> invoke = Invoke;
      mDelegate = (TDelegate)(object)Delegate.CreateDelegate(typeof(TDelegate), invoke.Target, invoke.Method);
    }

    public string EventName { get; private set; }
    public bool IsAlive { get { return mTarget == null || mTarget.IsAlive; } }

    void Invoke(object sender, TArgs args) {
      if (mTarget == null) { mMethod.Invoke(null, new[] { sender, args }); return; }
      var target = mTarget.Target;
      if (target != null) mMethod.Invoke(target, new[] { sender, args });
    }

    public static implicit operator TDelegate(WeakEventHandler<TDelegate, TArgs> handler) { return handler.mDelegate; }
  }
}
