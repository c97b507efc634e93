// Stand-in for the FensaFen framework (FensaFen.Persistence): the client/server side of the PersistenceManager —
// login, save events, server errors, cache snapshots and the business object server's RPC and push notifications.
// Everything runs in process: there is no business object server; a login goes to the IPersistenceLoginManager that the
// loaded assemblies implement (DevForce's convention), and saving raises Saving/Saved around the cache's own save.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Security.Principal;

namespace FensaFen.Persistence
{
  /// <summary>What a user logs in with.</summary>
  public interface ILoginCredential
  {
    string UserName { get; }
    string Password { get; }
    string Domain { get; }
  }

  /// <summary>User name, password and domain.</summary>
  [Serializable]
  public class LoginCredential : ILoginCredential
  {
    public LoginCredential(string pUserName, string pPassword, string pDomain)
    {
      UserName = pUserName;
      Password = pPassword;
      Domain = pDomain;
    }

    public string UserName { get; private set; }
    public string Password { get; private set; }
    public string Domain { get; private set; }
  }

  /// <summary>Checks a credential and gives the principal of the user; the application implements it.</summary>
  public interface IPersistenceLoginManager
  {
    IPrincipal Login(ILoginCredential pCredential, PersistenceManager pManager);
  }

  /// <summary>Why a persistence operation failed.</summary>
  public enum PersistenceFailure
  {
    Unknown,
    Connection,
    Authentication,
    OptimisticConcurrency,
    Validation
  }

  /// <summary>A persistence operation failed.</summary>
  [Serializable]
  public class PersistenceServerException : Exception
  {
    public PersistenceServerException(string pMessage, PersistenceFailure pFailureType, Exception pInner = null)
      : base(pMessage, pInner)
    {
      FailureType = pFailureType;
    }

    public PersistenceFailure FailureType { get; private set; }
  }

  /// <summary>A save failed; the result names the entities that failed.</summary>
  [Serializable]
  public class PersistenceManagerSaveException : PersistenceServerException
  {
    public PersistenceManagerSaveException(string pMessage, PersistenceFailure pFailureType, SaveResult pSaveResult)
      : base(pMessage, pFailureType)
    {
      SaveResult = pSaveResult;
    }

    public SaveResult SaveResult { get; private set; }
  }

  /// <summary>Raised when a persistence operation fails; a handler that deals with it sets Handled.</summary>
  public class PersistenceServerErrorEventArgs : EventArgs
  {
    public PersistenceServerErrorEventArgs(PersistenceServerException pException) { Exception = pException; }

    public PersistenceServerException Exception { get; private set; }
    public bool Handled { get; set; }
  }

  /// <summary>Raised before a save; a handler may cancel it.</summary>
  public class EntitySavingEventArgs : EventArgs
  {
    public EntitySavingEventArgs(IList<Entity> pEntities) { Entities = pEntities; }

    public IList<Entity> Entities { get; private set; }
    public bool Cancel { get; set; }
  }

  /// <summary>Raised after a save.</summary>
  public class EntitySavedEventArgs : EventArgs
  {
    public EntitySavedEventArgs(SaveResult pSaveResult) { SaveResult = pSaveResult; }

    public SaveResult SaveResult { get; private set; }
    public IList<Entity> Entities { get { return SaveResult.SavedEntities; } }
  }

  /// <summary>How fetched or imported entities merge with those already in the cache.</summary>
  public enum MergeStrategy
  {
    PreserveChanges,
    OverwriteChanges,
    /// <summary>Entities already in the cache are left as they are.</summary>
    DontMerge,
    NotApplicable,
    /// <summary>Local changes are kept as with PreserveChanges (the name another version of the callers gives it).</summary>
    PreserveChangesUpdateOriginal = PreserveChanges,
    /// <summary>Cached entities are replaced, changed or not (the name the NCTS client module's background validator gives it).</summary>
    OverwriteChangesWithoutWarning = OverwriteChanges,
    /// <summary>Local changes are kept as with PreserveChanges (the name 172's background validator gives it).</summary>
    PreserveChangesIgnoreOriginals = PreserveChanges
  }

  /// <summary>Why a login failed.</summary>
  public enum LoginExceptionType
  {
    GenericException,
    UserNameMissing,
    InvalidUserName,
    InvalidPassword,
    UserNotActive
  }

  /// <summary>A login failed.</summary>
  [Serializable]
  public class LoginException : PersistenceServerException
  {
    public LoginException(LoginExceptionType pLoginExceptionType, string pMessage, string pUserName)
      : base(pMessage ?? pLoginExceptionType.ToString(), PersistenceFailure.Authentication)
    {
      LoginExceptionType = pLoginExceptionType;
      UserName = pUserName;
    }

    public LoginExceptionType LoginExceptionType { get; private set; }
    public string UserName { get; private set; }
  }

  /// <summary>A snapshot of the entities in a manager's cache.</summary>
  [Serializable]
  public class EntitySet
  {
    public EntitySet(DataSet pDataSet) { DataSet = pDataSet; }

    public DataSet DataSet { get; private set; }
  }

  /// <summary>Marks a static method that clients may invoke on the business object server.</summary>
  [AttributeUsage(AttributeTargets.Method)]
  public class AllowRpcAttribute : Attribute
  {
  }

  /// <summary>Pushes notifications from a server-side service to its subscribed clients.</summary>
  public interface INotificationManager
  {
    void Send(Guid pServiceKey, params object[] pArgs);
  }

  public partial class PersistenceManager
  {
    IPrincipal mPrincipal;

    /// <summary>A manager that connects at once (pShouldConnect) to the default data source.</summary>
    public PersistenceManager(bool pShouldConnect) : this(pShouldConnect, "default") { }

    /// <summary>A new, empty manager working against the same data source and login as another.</summary>
    public PersistenceManager(PersistenceManager pOther) : this(true, pOther.DataSourceKeyName ?? "default")
    {
      mPrincipal = pOther.mPrincipal;
      DefaultQueryStrategy = pOther.DefaultQueryStrategy;
    }

    /// <summary>A manager for the named data source key.</summary>
    public PersistenceManager(bool pShouldConnect, string pDataSourceKeyName) : this()
    {
      DataSourceKeyName = pDataSourceKeyName;
      if (pShouldConnect) {
        ConnectToDataSource(pDataSourceKeyName ?? "default");
      }
    }

    /// <summary>Name of the data source key this manager works against.</summary>
    public string DataSourceKeyName { get; private set; }

    /// <summary>Raised when a persistence operation fails; unhandled failures are thrown.</summary>
    public event EventHandler<PersistenceServerErrorEventArgs> PersistenceServerError;

    /// <summary>Raised before a save.</summary>
    public event EventHandler<EntitySavingEventArgs> Saving;

    /// <summary>Raised after a save.</summary>
    public event EventHandler<EntitySavedEventArgs> Saved;

    /// <summary>The principal of the logged-in user, or null.</summary>
    public IPrincipal Principal { get { return mPrincipal; } }

    public bool IsLoggedIn { get { return mPrincipal != null; } }

    /// <summary>Logs in through the application's IPersistenceLoginManager; without one any credential is accepted.</summary>
    public SessionBundle Login(ILoginCredential pCredential)
    {
      IPersistenceLoginManager loginManager = FindLoginManager();
      if (loginManager == null) {
        mPrincipal = new GenericPrincipal(new GenericIdentity(pCredential == null ? string.Empty : pCredential.UserName), new string[0]);
        return new SessionBundle(mPrincipal);
      }
      try {
        mPrincipal = loginManager.Login(pCredential, this);
        return new SessionBundle(mPrincipal);
      } catch (PersistenceServerException) {
        throw;
      } catch (Exception ex) {
        throw new PersistenceServerException(ex.Message, PersistenceFailure.Authentication, ex);
      }
    }

    public void Logout() { mPrincipal = null; }

    static IPersistenceLoginManager FindLoginManager()
    {
      foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
        if (assembly.IsDynamic) {
          continue;
        }
        Type[] types;
        try {
          types = assembly.GetTypes();
        } catch (ReflectionTypeLoadException ex) {
          types = ex.Types.Where(t => t != null).ToArray();
        }
        foreach (Type type in types) {
          if (IsLoginManager(type)) {
            return (IPersistenceLoginManager)Activator.CreateInstance(type);
          }
        }
      }
      return null;
    }

    /// <summary>A type that cannot load here (e.g. one with a WPF field under Mono) is passed over, as it cannot be the login manager.</summary>
    static bool IsLoginManager(Type pType)
    {
      try {
        return typeof(IPersistenceLoginManager).IsAssignableFrom(pType) && pType.IsClass && !pType.IsAbstract
          && pType.GetConstructor(Type.EmptyTypes) != null;
      } catch (TypeLoadException) {
        return false;
      }
    }

    /// <summary>Hands a failure to the PersistenceServerError handlers; returns true when one handled it.</summary>
    protected bool OnPersistenceServerError(PersistenceServerException pException)
    {
      EventHandler<PersistenceServerErrorEventArgs> handler = PersistenceServerError;
      if (handler == null) {
        return false;
      }
      PersistenceServerErrorEventArgs args = new PersistenceServerErrorEventArgs(pException);
      handler(this, args);
      return args.Handled;
    }

    /// <summary>Raises Saving; true when a handler cancelled the save.</summary>
    internal bool OnSaving(IList<Entity> pEntities)
    {
      EventHandler<EntitySavingEventArgs> handler = Saving;
      if (handler == null) {
        return false;
      }
      EntitySavingEventArgs args = new EntitySavingEventArgs(pEntities);
      handler(this, args);
      return args.Cancel;
    }

    internal void OnSaved(SaveResult pResult)
    {
      EventHandler<EntitySavedEventArgs> handler = Saved;
      if (handler != null) {
        handler(this, new EntitySavedEventArgs(pResult));
      }
    }

    /// <summary>A snapshot (copy) of every cached entity.</summary>
    public EntitySet GetEntitySet() { return new EntitySet(mDataSet.Copy()); }

    public void ImportEntities(IEnumerable<Entity> pEntities) { ImportEntities(pEntities, MergeStrategy.PreserveChanges); }

    /// <summary>Copies entities (with their row states and original values) into this manager's cache.</summary>
    public void ImportEntities(IEnumerable<Entity> pEntities, MergeStrategy pStrategy)
    {
      foreach (Entity entity in pEntities) {
        EntityTable table = GetTable(entity.GetType());
        DataRow existing = table.Rows.Find(entity.PrimaryKey.Values);
        if (existing != null) {
          if (pStrategy == MergeStrategy.DontMerge
              || (pStrategy == MergeStrategy.PreserveChanges && existing.RowState != DataRowState.Unchanged)) {
            continue;
          }
          table.Rows.Remove(existing);
        }
        table.ImportRow(entity);
      }
    }

    /// <summary>Refetches entities from the data source; with no data source connected the cache stays as it is.</summary>
    public void RefetchEntities(IEnumerable<Entity> pEntities, MergeStrategy pStrategy) { }

    /// <summary>Empties the cache.</summary>
    public void Clear()
    {
      foreach (EntityTable table in mTables.Values) {
        table.Clear();
      }
    }

    /// <summary>Disconnects from the data source (never connected in this stand-in).</summary>
    public void Disconnect() { }
  }
}
