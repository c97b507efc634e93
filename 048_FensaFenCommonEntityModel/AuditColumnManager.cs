using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace FensaFen.Common.EntityModel {
  /// <summary>
  /// Primary Entity helper type that determines whether the Entity has and functions with our audit columns.
  /// </summary>
  /// 
  /// <remarks>
  /// An audit column is a read-write column that tracks the user and DateTime changes to a particular Entity.
  /// The idea is that a read-write column should always 'audit' it's own changes and not rely the UI to
  /// update these columns.  The audit columns here are validated during initialization sequence.
  /// 
  /// Audit columns allow an Entity to write its obvious change tracking audit data within itself. They
  /// are updated by calling UpdateAuditColumns.
  /// 
  /// The audit column names are taken from the static default values specified here, which can be
  /// changed with SetGlobalAuditColumns.
  /// </remarks>
  public class AuditColumnManager {
    /// <summary>
    /// Create an AuditColumnManager for the designated Entity type.
    /// </summary>
    /// <param name="pEntityType">The Entity type</param>
    protected AuditColumnManager(Type pEntityType) {
      EntityTypeInfo.VerifyIsEntityType(pEntityType);

      // Before doing any setup, assign type
      mEntityType = pEntityType;

      // Detect audit columns on appropriate Entity type.
      DetectAuditColumns();

      mIsInitialized = true;
      mIsActive = true;
    }

    /// <summary>
    /// Validates the existence of audit column metadata on the Entity.
    /// </summary>
    /// <remarks>
    /// This implementation looks for discrete physical column names that correspond to the
    /// public static values on this class. This can be overriden by a derived class.
    /// </remarks>
    protected virtual void DetectAuditColumns() {
      string createdByIdColumnName, createdTsColumnName,
        modifiedByIdColumnName, modifiedTsColumnName;

      GetGlobalAuditColumns(out createdByIdColumnName, out createdTsColumnName,
        out modifiedByIdColumnName, out modifiedTsColumnName);

      DetectAuditColumns(createdByIdColumnName, createdTsColumnName,
        modifiedByIdColumnName, modifiedTsColumnName);
    }

    /// <summary>
    /// Detects the Audit Columns for the associated EntityType from the values provided.
    /// </summary>
    protected void DetectAuditColumns(string pCreatedByIdColumnName, string pCreatedTsColumnName,
      string pModifiedByIdColumnName, string pModifiedTsColumnName) {

      if (mIsInitialized) {
        throw new InvalidOperationException("AuditColumnManager is already initialized.");
      }

      var entityColumns = EntityColumn.GetEntityColumns(mEntityType);
      int cnt = 0;
      // Attribute the Entity along its audit dimensions.
      foreach (var col in entityColumns) {
        string cName = col.ColumnName;
        if (cName == pCreatedByIdColumnName) {
          mCreatedByIdColumnName = cName;
          mHasCreatedByIdColumn = true;
          cnt++;
        }
        else if (cName == pCreatedTsColumnName) {
          mCreatedTsColumnName = cName;
          mHasCreatedTsColumn = true;
          cnt++;
        }
        else if (cName == pModifiedByIdColumnName) {
          mModifiedByIdColumnName = cName;
          mHasModifiedByIdColumn = true;
          cnt++;
        }
        else if (cName == pModifiedTsColumnName) {
          mModifiedTsColumnName = cName;
          mHasModifiedTsColumn = true;
          cnt++;
        }
        if (cnt == 4) {
          break;
        }
      }
      mHasAuditColumns = cnt > 0;
    }

    /// <summary>
    /// Return the audit column names currently managed by an AuditColumnManager.
    /// </summary>
    /// <param name="pCreatedByIdColumnName">Receives name of userId column at creation time.</param>
    /// <param name="pCreatedTsColumnName">Receives name of timestamp column at creation time.</param>
    /// <param name="pModifiedByIdColumnName">Receives name of userId column at modification time.</param>
    /// <param name="pModifiedTsColumnName">Receives name of timestamp column at modification time.</param>
    protected void GetAuditColumns(out string pCreatedByIdColumnName, out string pCreatedTsColumnName,
        out string pModifiedByIdColumnName, out string pModifiedTsColumnName) {

      pCreatedByIdColumnName = mCreatedByIdColumnName;
      pCreatedTsColumnName = mCreatedTsColumnName;
      pModifiedByIdColumnName = mModifiedByIdColumnName;
      pModifiedTsColumnName = mModifiedTsColumnName;
    }

    /// <summary>
    /// Sets the 'global' values for the Audit columns used when detecting audit columns.
    /// </summary>
    public static void SetGlobalAuditColumns(string pCreatedByIdColumnName, string pCreatedTsColumnName,
        string pModifiedByIdColumnName, string pModifiedTsColumnName) {
      lock (msLockClassObject) {
        msDefaultCreatedByIdColumnName = pCreatedByIdColumnName;
        msDefaultCreatedTsColumnName = pCreatedTsColumnName;
        msDefaultModifiedByIdColumnName = pModifiedByIdColumnName;
        msDefaultModifiedTsColumnName = pModifiedTsColumnName;
      }
    }

    public static void GetGlobalAuditColumns(out string pCreatedByIdColumnName, out string pCreatedTsColumnName, out string pModifiedByIdColumnName, out string pModifiedTsColumnName) {
      lock (msLockClassObject) {
        pCreatedByIdColumnName = msDefaultCreatedByIdColumnName;
        pCreatedTsColumnName = msDefaultCreatedTsColumnName;
        pModifiedByIdColumnName = msDefaultModifiedByIdColumnName;
        pModifiedTsColumnName = msDefaultModifiedTsColumnName;
      }
    }

    /// <summary>
    /// Returns the current Entity type set during initialization.  Is always non-null.
    /// </summary>
    public Type EntityType {
      get {
        return mEntityType;
      }
    }

    /// <summary>
    /// Indicates whether an AuditColumnManager currently active for a particular Entity Type (ie. will
    /// provide audit column activity for that Entity type).
    /// </summary>
    public virtual bool IsActive {
      get {
        return mIsActive && mHasAuditColumns;
      }
    }

    /// <summary>
    /// Returns the <see cref="AuditColumnManager"/> for the specifed <see cref="Entity"/>.
    /// </summary>
    /// <param name="pEntity">The Entity.</param>
    /// <returns>The configured AuditColumnManager for this service.</returns>
    public static AuditColumnManager GetAuditColumnManager(Entity pEntity) {
      return GetAuditColumnManager(pEntity.GetType());
    }

    /// <summary>
    /// Returns the <see cref="AuditColumnManager"/> for the specifed Entity Type.
    /// </summary>
    public static AuditColumnManager GetAuditColumnManager(Type pEntityType) {

      AuditColumnManager aIne;
      lock (msLockClassObject) {
        if (msAuditColumnManagerMap.TryGetValue(pEntityType, out aIne)) {
          return aIne; // Found it in our map
        }
      }

      // We don't have it yet so fetch it and add it
      aIne = CreateAuditColumnManager(pEntityType);
      SetAuditColumnManager(aIne);

      return aIne;
    }

    /// <summary>
    /// Sets an <see cref="AuditColumnManager"/> for its correspoinding Entity Type.
    /// </summary>
    public static void SetAuditColumnManager(AuditColumnManager pAuditColumnManager) {
      lock (msLockClassObject) {
        msAuditColumnManagerMap[pAuditColumnManager.mEntityType] = pAuditColumnManager;
      }
    }

    public static AuditColumnManager CreateAuditColumnManager(Type pEntityType) {
      // Create the instance we are going to wrap
      AuditColumnManager aIne;

      MethodInfo minfo = pEntityType.GetMethod("CreateAuditColumnManager");
      if (minfo != null) {
        aIne = (AuditColumnManager)minfo.Invoke(null, null);
      }
      else {
        aIne = new AuditColumnManager(pEntityType);
      }

      return aIne;
    }


    /// <summary>
    /// Update the audit columns, if present, on this entity with current user and datetime info.
    /// </summary>
    /// <remarks>
    /// The audit columns are updated only when the current <see cref="AuditColumnManager.IsActive"/>
    /// is true. If the <see cref="Entity"/> is a new instance, then both the CreatedXXX and ModifiedXXX
    /// are updated, otherwise only the ModifiedXXX columns are updated.
    /// The 'modified' columns are not updated more than once per 50 milliseconds.
    /// </remarks>
    /// <param name="pEntity">The Entity object for which to update audit columns. Can be any Entity type.</param>
    public void UpdateAuditColumns(Entity pEntity) {

      UpdateAuditColumns(pEntity, pEntity.RowState == DataRowState.Added);
    }

    /// <summary>
    /// Update the audit columns, if present, on the passed in Entity with current user and datetime info.
    /// </summary>
    /// <remarks>
    /// The audit columns are updated only when the current <see cref="AuditColumnManager.IsActive"/>
    /// is true.The 'modified' columns are not updated more than once per 50 milliseconds.
    /// </remarks>
    /// <param name="pEntity">The Entity object for which to update audit columns. Can be any Entity type.</param>
    /// <param name="pUpdateCreationColumns">determines whether to update the created at, by audit columns in addition
    /// to the modified columns.</param>
    /// 
    public void UpdateAuditColumns(Entity pEntity, bool pUpdateCreationColumns) {
      if (CanUpdateAuditColumns(pEntity)) {
        UpdateAuditColumnsCore(pEntity, pUpdateCreationColumns);
      }
    }

    private bool CanUpdateAuditColumns(Entity pEntity) {
      return IsActive && (pEntity.RowState == DataRowState.Modified || pEntity.RowState == DataRowState.Added);
    }

    /// <summary>
    /// Core implementation for <see cref="UpdateAuditColumns(Entity, bool)"/> 
    /// </summary>
    /// <param name="pEntity">The Entity object for which to update audit columns. Can be any Entity type.</param>
    /// <param name="pUpdateCreationColumns">determines whether to update the created at, by audit columns in addition
    /// to the modified columns.</param>
    protected virtual void UpdateAuditColumnsCore(Entity pEntity, bool pUpdateCreationColumns) {
      DateTime aTimeStamp = DateTime.Now;
      object aUserId = CurrentUser.Id;

      if (pUpdateCreationColumns) {
        UpdateNewEntityAuditColumns(pEntity, aTimeStamp, aUserId);
      }
      UpdateModifiedEntityAuditColumns(pEntity, aTimeStamp, aUserId);
    }

    /// <summary>
    /// Update the audit columns of an existing Entity are modified.
    /// </summary>
    protected virtual void UpdateModifiedEntityAuditColumns(Entity pEntity, DateTime pTimeStamp, object pUserId) {
      bool wasUserIdUpdated = false;

      if (mHasModifiedByIdColumn && !pUserId.Equals(pEntity[mModifiedByIdColumnName])) {
        pEntity[mModifiedByIdColumnName] = pUserId;
        wasUserIdUpdated = true;
      }
      if (mHasModifiedTsColumn) {
        DateTime threshold = pTimeStamp.AddMilliseconds(-50);
        if (wasUserIdUpdated || threshold > (DateTime)pEntity[mModifiedTsColumnName]) {
          pEntity[mModifiedTsColumnName] = pTimeStamp;
        }
      }
    }

    /// <summary>
    /// Update the audit columns of a newly created Entity.
    /// </summary>
    protected virtual void UpdateNewEntityAuditColumns(Entity pNewEntity, DateTime pTimeStamp, object pUserId) {
      if (mHasCreatedByIdColumn) {
        pNewEntity[mCreatedByIdColumnName] = pUserId;
      }
      if (mHasCreatedTsColumn) {
        pNewEntity[mCreatedTsColumnName] = pTimeStamp;
      }
    }

    /// <summary>
    /// Value that should be returned from all of the XXXTimestamp getters when no value is avaialble.
    /// </summary>
    /// <remarks>
    /// The default return value is 1/1/1900.
    /// </remarks>
    public virtual DateTime? NoTimeStampValue {
      get {
        return mNoTimeStampValue;
      }
      set {
        mNoTimeStampValue = value;
      }
    }

    /// <summary>
    /// Returns the created at timestamp for the given Entity instance and Entity add timestamp
    /// column.
    /// </summary>
    /// <param name="pEntity"></param>
    public DateTime? GetCreatedTs(Entity pEntity) {
      return GetAuditTs(pEntity, mCreatedTsColumnName);
    }

    /// <summary>
    /// Returns the modified for the given Entity instance and Entity modified timestamp
    /// column.
    /// </summary>
    /// <param name="pEntity"></param>
    public DateTime? GetModifiedTs(Entity pEntity) {
      return GetAuditTs(pEntity, mModifiedTsColumnName);
    }

    /// <summary>
    /// Function helper to return a timestamp for a given Entity instance and Entity timestamp column.
    /// </summary>
    private DateTime? GetAuditTs(Entity pEntity, string pTsAuditColumnName) {
      if (string.IsNullOrEmpty(pTsAuditColumnName)) {
        return NoTimeStampValue;
      }

      DataRowVersion active = EntityTypeInfo.GetActiveEntityVersion(pEntity, false);
      if (active == DataRowVersion.Proposed) {
        return NoTimeStampValue;
      }
      return (DateTime?)pEntity[pTsAuditColumnName, active];
    }

    //--------------------------------------------------------
    //PRIVATE MEMBER DATA

    //general 
    private Type mEntityType;

    private bool mIsInitialized;
    private bool mIsActive;
    private bool mHasAuditColumns;

    // audit columns
    private DateTime? mNoTimeStampValue = new DateTime(1900, 1, 1);

    private string mCreatedTsColumnName = string.Empty;
    private bool mHasCreatedTsColumn = false;

    private string mCreatedByIdColumnName = string.Empty;
    private bool mHasCreatedByIdColumn = false;

    private string mModifiedTsColumnName = string.Empty;
    private bool mHasModifiedTsColumn = false;

    private string mModifiedByIdColumnName = string.Empty;
    private bool mHasModifiedByIdColumn = false;


    //--------------------------------------------------------
    //STATIC DATA

    static object msLockClassObject = new object();

    static Dictionary<Type, AuditColumnManager> msAuditColumnManagerMap = new Dictionary<Type, AuditColumnManager>();

    static private string msDefaultCreatedTsColumnName = "CrtnTs";

    static private string msDefaultCreatedByIdColumnName = "CrtnUsrId";

    static private string msDefaultModifiedTsColumnName = "ModTs";

    static private string msDefaultModifiedByIdColumnName = "ModUsrId";

  }

}
