using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using FensaFen.Verification;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace FensaFen.Common.EntityModel
{
  /// <summary>
  /// Base class implementing ICommonEntity using our persistence objects.
  /// </summary>
  [Serializable]
  public abstract class CommonEntity : Entity, ICommonEntity, IPermitPersistence
  {
    /// <summary>
    /// Suppresses audit column updates while a field change notification is raised.
    /// </summary>
    [NonSerialized]
    bool mSkipAuditColumnUpdate;

    public class ValidationErrorType
    {
      public const string Unsavable = "ValidationError:Unsavable";
      public const string Verification = "ValidationError:Verification";
      public const string Other = "ValidationError:Other";
    }
      /// <summary>
    /// Callback from DataRow when a new instance of this class is created.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    protected CommonEntity(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    /// <summary>
    /// Overridden to properly update audit columns.
    /// </summary>
    public override void AddToManager() {
      // Must perform the audit column update on add inside addToManager to avoid
      //  premature events during Entity construction. 
      base.AddToManager();
      // Perform general audit column updates on create of the Entity
      AuditColumnUpdateOnCreate();
    }

    /// <summary>
    /// Callback from DataRow to handle custom logic when a DataRow property has changed.
    /// </summary>
    /// <param name="pPropertyName"></param>
    protected override void AfterSetValue(string pPropertyName)
    {
      if (pPropertyName == null) {
        return;
      }

      // Does validation automatically in real-time.
      if (this.VerifierEngine == null) {
        return;
      }

      this.VerifierEngine.Execute(this, pPropertyName);

      // Audit columns are not updated while this change notification is raised.
      this.mSkipAuditColumnUpdate = true;
      OnPropertyChanged(pPropertyName);
      this.mSkipAuditColumnUpdate = false;
    }

    #region AllowSave Members

    /// <summary>
    /// Most subclasses with a guard on Save() or Delete() should override this property and 
    /// return true iff the current configuration of this entity would not be prevented by Save().
    /// 
    /// <para>
    /// Inspects the current DataRowState and returns <see cref="AllowCreate"/>, <see cref="AllowDelete"/>, 
    /// or <see cref="AllowUpdate"/> as appropriate. Returns false for unmodified entities.
    /// </para><para>
    /// Subclasses may override this property to alter its default calculated behavior (i.e. it is virtual).
    /// </para>
    /// </summary>
    [Bindable(false)]
    [BindingBrowsable(false)]
    public virtual bool AllowSave
    {
      get
      {
        DataRowState rowState = RowState;
        switch (rowState) {
        case DataRowState.Added:
          return AllowCreate;
        case DataRowState.Deleted:
          return AllowDelete;
        case DataRowState.Modified:
          return AllowUpdate;
        default:
          return false;
        }
      }
    }

    /// <summary>
    /// Indicates whether or not Create is allowed and supported on this instance.  Returns true permitting any derived class to
    /// override. 
    /// </summary>
    [Bindable(false)]
    [BindingBrowsable(false)]
    public virtual bool AllowCreate
    {
      get {
        return true; // default true, we allow everything
      }
    }

    /// <summary>
    /// Indicates whether or not Update is allowed and supported on this instance.  Returns true permitting any derived class to
    /// override. 
    /// </summary>
    [Bindable(false)]
    [BindingBrowsable(false)]
    public virtual bool AllowUpdate
    {
      get {
        return true; // default true, we allow everything
      }
    }

    /// <summary>
    /// Indicates whether or not Delete is allowed and supported on this instance.  Returns false permitting any derived 
    /// class to override. 
    /// </summary>
    [Bindable(false)]
    [BindingBrowsable(false)]
    public virtual bool AllowDelete
    {
      get {
        return false; // default false, until further proven
      }
    }

    /// <summary>
    /// Returns a 'readable' standardized string message that indicates why saving this object is
    /// not permitted. Note that this is not a localized message. 
    /// </summary>
    public virtual String GetReasonCannotSave() {
      DataRowState rowState = RowState;
      return GetReasonCannotSave(rowState);
    }
    
    /// <summary>
    /// Returns a 'readable' standardized string message that indicates why saving this object is
    /// not permitted. Note that this is not a localized message.
    /// 
    /// This calculation is based on an assumed row state rather then the current row state.
    /// </summary>
    public virtual String GetReasonCannotSave(DataRowState pRowState) {
      
      String instanceName = EntityInstanceName;
      String whyFailed;
      switch (pRowState) {
      case DataRowState.Added:
        whyFailed = "You are not allowed to create a new " + this.EntityTypeName + " such as '{0}'.";
        break;
      case DataRowState.Deleted:
        whyFailed = "You are not allowed to delete '{0}'.";
        break;
      case DataRowState.Modified:
        whyFailed = "You are not allowed to update '{0}'.";
        break;
      default:
        whyFailed = "You are not allowed to save changes to '{0}'.";
        break;
      }
      return String.Format(whyFailed, instanceName);
    }

    #endregion

    #region ICommonEntity  and Entity Members

    #region GetDataErrorInfo Members

    /// <summary>
    /// Does the work required by IDataErrorInfo.
    /// </summary>
    protected override string GetDataErrorInfo(String pPropertyName)
    {
      if (pPropertyName.StartsWith("__")) {
        return GetChildDataErrorInfo(pPropertyName);
      }

      return this.VerifierResultsCache.ToString(pPropertyName);
    }

    private string GetChildDataErrorInfo(String pPropertyName)
    {
      // The name of the property is expected to be embedded between the "__" and the "_"      
      String propName = pPropertyName.Substring(2, pPropertyName.IndexOf('_', 3) - 2);
      CommonEntity entity = this.GetType().GetProperty(propName).GetValue(this, null) as CommonEntity;
      if (entity == null) {
        return String.Empty;
      }
      string restOfString = pPropertyName.Substring(3 + propName.Length);
      return entity.GetDataErrorInfo(restOfString);
    }

    /// <summary>
    /// Does the work required by IDataErrorInfo.
    /// </summary>
    protected override string GetDataErrorInfo()
    {
      // Don't force VerifierResults to trigger
      return VerifierResultsCache.ToString();
    }

    #endregion

    /// <summary>
    /// Verifies this instance. A deleted instance is always considered to be valid.
    /// </summary>
    public virtual VerifierResultCollection Verify()
    {
      if (RowState == DataRowState.Deleted) {
        return VerifyDeletedInstance();
      }
      return VerifyLiveInstance();
    }

    private VerifierResultCollection VerifyLiveInstance()
    {
      if (this.VerifierEngine == null) {
        return new VerifierResultCollection();
      }
      return this.VerifierEngine.Execute(this);
    }

    private static VerifierResultCollection VerifyDeletedInstance()
    {
      VerifierResultCollection results = new VerifierResultCollection();
      results.Add(new VerifierResult(true));
      return results;
    }

    /// <summary>
    /// Determines whether this instance has any validation errors or not. If <see cref="VerifierResultsCache"/>
    /// is invalid, validation will be performed (typically only this portion of validity is important for binding
    /// to be considered valid).
    /// </summary>
    [Bindable(false)]
    [BindingBrowsable(false)]
    public virtual bool IsValid
    {
      get {
        return VerifierResultsCache.IsValid;
      }
    }

    /// <summary>
    /// Provides a readable list of the latest verifier results.
    /// </summary>
    public string GetVerifierResultsAsString()
    {
      return VerifierResultsCache.ToString();
    }

    /// <summary>
    /// When a validation engine verifies an object it calls back with the verified results. This allows
    /// an object to persist these results for any usage any desired.
    /// </summary>
    public virtual void Verified(FensaFen.Verification.VerifierResultCollection pVerifierResults) {
      this.VerifierResultsCache.CacheResults(pVerifierResults);
    }

    /// <summary>
    /// Returns the <see cref="VerifierResults"/> any time this member is called.
    /// </summary>
    [Bindable(false)]
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public BindableList<FensaFen.Verification.VerifierResult> VerifierResults {
      get {
        return new BindableList<VerifierResult>(VerifierResultsCache.GetVerifierResults());
      }
    }

    /// <summary>
    /// Returns the <see cref="VerifierResults"/> as a string any time this member is called.
    /// </summary>
    [Bindable(false)]
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public String VerifierResultsAsString
    {
      get
      {
        // Don't force VerifierResults to trigger
        return VerifierResultsCache.ToString();
      }
    }

    /// <summary>
    /// Helper field for backing the decision logic for the <see cref="IsValid"/> property.
    /// </summary>
    [NonSerialized]
    IVerifierResultsCache mVerifierResultsCache;
    [Bindable(false)]
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected IVerifierResultsCache VerifierResultsCache
    {
      get {
        if (mVerifierResultsCache == null) {
          mVerifierResultsCache = new VerifierResultsCache(this.GetType());
          mVerifierResultsCache.VerifierResultsChanged += CachedVerifierResultsChangedHandler;
        }
        return mVerifierResultsCache;
      }
    }

    /// <summary>
    /// Notification that the verifier results for this Entity have changed.
    /// </summary>
    public event EventHandler VerifierResultsChanged;

    private void CachedVerifierResultsChangedHandler(Object sender, EventArgs e) {
      OnVerifierResultsChanged();
    }

    /// <summary>
    /// Raises the <see cref="CommonEntity.VerifierResultsChanged"/> event.
    /// </summary>
    void OnVerifierResultsChanged()
    {
      if (VerifierResultsChanged!=null) {
        VerifierResultsChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Special property name for which no audit column update is performed.
    /// <see cref="OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs)"/>
    /// </summary>
    private const string msSelfProperty = "__Self";

    /// <summary>
    /// Retrieves the AuditColumnManager for this entity type and determines whether to use it or not.
    /// </summary>
    private bool TryGetAuditColumnManager(out AuditColumnManager pAuditColumnManager)
    {
      pAuditColumnManager = AuditColumnManager.GetAuditColumnManager(this.GetType());
      return pAuditColumnManager != null && pAuditColumnManager.IsActive;
    }

    /// <summary>
    /// Provides our clients with direct control over the current audit column update on change behavior.
    /// </summary>
    protected virtual bool AuditColumnUpdateOnChangeEnabled {
      get {
        return true;
      }
    }

    /// <summary>
    /// Provides our clients with direct control over the current audit column update on create behavior.
    /// </summary>
    protected virtual bool AuditColumnUpdateOnCreateEnabled
    {
      get {
        return true;
      }
    }

    /// <summary>
    /// Convenience method to wrap the proper logic for determining whether to use the auditcolumnmanager
    /// behavior.
    /// </summary>
    private bool SkipAuditColumnUpdate
    {
      get {
        return mSkipAuditColumnUpdate || mAuditColumnUpdateInProgress;
      }
    }

    /// <summary>
    /// Will only be true while the audit columns are being updated (and are thus no longer listening for
    /// audit column changes).
    /// </summary>
    [NonSerialized]
    private bool mAuditColumnUpdateInProgress = false;

    /// <summary>
    /// Consistent central method to lookup the current AuditColumnManager, and if it is active, update the
    /// audit columns of this Entity accordingly.
    /// </summary>
    private void AuditColumnUpdate(bool pUpdateCreationColumns)
    {
      AuditColumnManager aicm;
      if (TryGetAuditColumnManager(out aicm)) {
        mAuditColumnUpdateInProgress = true;

        aicm.UpdateAuditColumns(this, pUpdateCreationColumns);

        mAuditColumnUpdateInProgress = false;
      }
    }

    /// <summary>
    /// Active audit column management.
    /// 
    /// Will only update the audit columns if AuditColumnUpdateOnCreateEnabled, the AuditColumnManager 
    /// decides to update the fields (i.e. because IsActive == true).
    /// </summary>
    private void AuditColumnUpdateOnCreate()
    {
      if (AuditColumnUpdateOnCreateEnabled) {
        AuditColumnUpdate(true);
      }
    }

    /// <summary>
    /// Active audit column management.
    /// 
    /// Will only update the auditcolumns if AuditColumnUpdateOnChangeEnabled, the PropertyChanged is not the 'Self' escape value and the AuditColumnManager 
    /// decides to update the fields (i.e. because IsActive == true).
    /// </summary>
    /// <param name="pArgs"></param>
    private void AuditColumnUpdateOnChange(PropertyChangedEventArgs pArgs)
    {
      if (AuditColumnUpdateOnChangeEnabled && !SkipAuditColumnUpdate) {
        if (pArgs.PropertyName == msSelfProperty) {
          return;
        }
        AuditColumnUpdate(false);
      }
    }

    /// <summary>
    /// Active audit column management.
    /// 
    /// Will only update the auditcolumns if the AuditColumnManager
    /// decides to update the fields (i.e. because IsActive == true).
    /// </summary>
    private void AuditColumnUpdateOnValidate()
    {
      AuditColumnUpdate(RowState == DataRowState.Added);
    }

    /// <summary>
    /// Override of PropertyChanged event raising method.
    /// </summary>
    /// <param name="pArgs"></param>
    protected override void OnPropertyChanged(PropertyChangedEventArgs pArgs) {
      base.OnPropertyChanged(pArgs);     // raise PropertyChanged event FIRST
      AuditColumnUpdateOnChange(pArgs);  // now update audit columns (in which case, event is echoed). 
    }

    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    /// <remarks>
    /// This method does all of the work to convert the text to a <see cref="PropertyChangedEventArgs"/>
    /// and call <see cref="PropertyChanged"/>.
    /// </remarks>
    protected void OnPropertyChanged(string pPropertyName)
    {
      OnPropertyChanged(new PropertyChangedEventArgs(pPropertyName));
    }

    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    /// <remarks>
    /// This method does all of the work to convert the text to a <see cref="PropertyChangedEventArgs"/>
    /// and call <see cref="PropertyChanged"/>.
    /// </remarks>
    protected void OnPropertyChanged(PropertyDescriptor pPropertyDescriptor)
    {
      OnPropertyChanged(new PropertyChangedEventArgs(pPropertyDescriptor.Name));
    }

    #region Validation Members

    protected static VerifierEngine GetEngineFromVerifierProviderContext(Object pVerifierProviderContext) {

      VerifierProviderContext verifierProvider = pVerifierProviderContext as VerifierProviderContext;
      if (!(pVerifierProviderContext is VerifierProviderContext)) {
        // Missing context
        throw new FensaFen.Verification.VerifierException("Null VerifierProviderContext.");
      }

      if (verifierProvider.VerifierEngine == null) {
        // Missing engine
        throw new FensaFen.Verification.VerifierException("Null VerifierEngine in VerifierProviderContext.");
      }

      return verifierProvider.VerifierEngine;
    }

    /// <summary>
    /// This method is called by Validate() upon conclusion of standard Validate() behavior to allow augmentation 
    /// of subclasses. This method will not be called if the instance is not valid at that point. This method returns the
    /// ValidationInfo actually returned from Validate(), so wrappers are allowed.
    /// </summary>
    /// <param name="pInfo"></param>
    /// <param name="pValidationContext"></param>
    protected virtual CommonValidationInfo ValidateEntity(CommonValidationInfo pInfo, CommonValidationContext pValidationContext) {
      return pInfo;
    }


    /// <summary>
    /// Validates this entity instance. Does standard validation then allows custom validation in
    /// subclasses through the <see cref="ValidateEntity"/>.
    /// </summary>
    /// <param name="pValidationContext"></param>
    public CommonValidationInfo Validate(CommonValidationContext pValidationContext) {
      if (pValidationContext == null) {
        throw new ArgumentNullException("pValidationContext");
      }

      CommonValidationInfo info = ValidateIsSavable();
      if (!info.IsValid) {
        return info;
      }
      info = ValidateByVerifying();
      if (!info.IsValid) {
        return info;
      }
      info = ValidateEntity(info, pValidationContext);
      if (!info.IsValid) {
        return info;
      }

      AuditColumnUpdateOnValidate();

      return info;
    }

    /// <summary>
    /// Validates this entity using <see cref="Verify"/> and returns an appropriate <see cref="CommonValidationInfo"/>.
    /// </summary>
    protected virtual CommonValidationInfo ValidateByVerifying()
    {
      VerifierResultCollection vrc = Verify();
      if (vrc.AreOk) {
        return CommonValidationInfo.Valid;
      }
      return new CommonValidationInfo(this, "Failed validation", ValidationErrorType.Verification);
    }
    

    /// <summary>
    /// Indicates that this signature is invalid on a CommonEntity and will throw an exception at runtime.
    /// </summary>
    /// <param name="pContext"></param>
    [Obsolete("This signature is invalid for a CommonEntity and will throw an exception at runtime.", true)]
    public sealed override EntityValidationInfo Validate(EntityValidationContext pContext) {      
      throw new InvalidOperationException("This signature is invalid for a CommonEntity.");
    }
    /// <summary>
    /// Indicates that this signature is invalid on a CommonEntity and will throw an exception at runtime.
    /// </summary>
    [Obsolete("This signature is invalid for a CommonEntity and will throw an exception at runtime.", true)]
    public sealed override ValidationResult Validate() {
      throw new InvalidOperationException("This signature is invalid for a CommonEntity.");
    }

    /// <summary>
    /// Validates that this entity may be saved in its current row state.
    /// </summary>
    protected virtual CommonValidationInfo ValidateIsSavable() {
      if (AllowSave) {
        return CommonValidationInfo.Valid;
      }
      return new CommonValidationInfo(this, GetReasonCannotSave());
    }
    
    #endregion

    /// <summary>
    /// Returns the complete string required by ToString() or EntityInstanceName.
    /// </summary>
    [Bindable(false)]
    [BindingBrowsable(false)]
    public virtual string EntityInstanceName {
      get {
        return base.ToString();
      }
    }

    /// <summary>
    /// Returns the complete string required by ToString().
    /// </summary>
    public override string ToString() {
      return EntityInstanceName;
    }

    /// <summary>
    /// Returns a 'readable' string version of the type of data contained in this sub-type.
    /// For example, "ActionPlan". Subclasses should augment this implementation with something
    /// more specific, i.e. "Action Plan". Hopefully localized. 
    /// </summary>
    [Bindable(false)]
    [BindingBrowsable(false)]
    public virtual string EntityTypeName {
      get {
        return this.GetType().Name;
      }
    }
    #endregion

    #region Explicit Related children methods

    /// <summary>
    /// Clears the linked children for this relation and then repopulates them from the db.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="pEntityRelation"></param>
    /// <param name="pStrategy"></param>
    /// <param name="pSpans"></param>
    public ReadOnlyEntityList<T> GetChildrenAsReadOnlyEntityList<T>(EntityRelation pEntityRelation, QueryStrategy pStrategy,
      params EntitySpan[] pSpans)
      where T : Entity
    
    {
      QueryStrategy strategy = pStrategy;
      if (strategy == null) {
        strategy = this.PersistenceManager.DefaultQueryStrategy;
      }

      if (pSpans.Length == 0) {
        return GetManagedChildren<T>(pEntityRelation, strategy);
      }
      else {
        RdbQuery query = MakeChildrenQuery<T>(pEntityRelation);
        foreach (var span in pSpans) {
          query.AddSpan(span);
        }
        return GetChildrenAsReadOnlyEntityList<T>(query, pEntityRelation, strategy);
      }
    }

    /// <summary>
    /// Clears the linked children for this relation and then repopulates them from the db.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="pQuery"></param>
    /// <param name="pEntityRelation"></param>
    /// <param name="pStrategy"></param>
    ReadOnlyEntityList<T> GetChildrenAsReadOnlyEntityList<T>(RdbQuery pQuery, EntityRelation pEntityRelation, QueryStrategy pStrategy)
      where T : Entity
    {
      EntityList<T> children = GetChildrenAsEntityList<T>(pQuery, pEntityRelation, pStrategy);
      return new ReadOnlyEntityList<T>(children);
    }

    /// <summary>
    /// Clears the linked children for this relation and then repopulates them from the db.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="pEntityRelation"></param>
    /// <param name="pStrategy"></param>
    /// <param name="pSpans"></param>
    public EntityList<T> GetChildrenAsEntityList<T>(EntityRelation pEntityRelation, QueryStrategy pStrategy,
      params EntitySpan[] pSpans)
      where T : Entity
    {
      QueryStrategy strategy = pStrategy;
      if (strategy == null) {
        strategy = this.PersistenceManager.DefaultQueryStrategy;
      }

      RdbQuery query = MakeChildrenQuery<T>(pEntityRelation);
      foreach (var span in pSpans) {
        query.AddSpan(span);
      }

      return GetChildrenAsEntityList<T>(query, pEntityRelation, strategy);
    }

    /// <summary>
    /// Clears the linked children for this relation and then repopulates them from the db.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="pQuery"></param>
    /// <param name="pEntityRelation"></param>
    /// <param name="pStrategy"></param>
    EntityList<T> GetChildrenAsEntityList<T>(RdbQuery pQuery, EntityRelation pEntityRelation, QueryStrategy pStrategy)
      where T : Entity
    {
      QueryStrategy strategy = pStrategy;
      if (strategy == null) {
        strategy = this.PersistenceManager.DefaultQueryStrategy;
      }

      EntityList<T> children = PersistenceManager.GetEntities<T>(pQuery, strategy);

      Boolean populateOnOppositeEnd = !PersistenceManager.IsConnected;
      children.InitializeRelationConstraint(this, pEntityRelation, populateOnOppositeEnd);
      children.ShouldRemoveDeletedEntities = true;
      return children;
    }

    /// <summary>
    /// Creates and fills a <see cref="RdbQuery"/> object with the correct parmaeters for another
    /// <see cref="Entity"/> that has a foreign key to this instance.
    /// </summary>
    /// <typeparam name="TChild"></typeparam>
    /// <param name="pEntityRelation"></param>
    RdbQuery MakeChildrenQuery<TChild>(EntityRelation pEntityRelation) 
      where TChild : Entity
    {
      Type childType = typeof(TChild);
      if (pEntityRelation.ParentType != GetType()) {
        throw new InvalidOperationException("EntityRelation parent type is not the same as this object's type.");
      }
      if (pEntityRelation.ChildType != childType) {
        throw new InvalidOperationException("EntityRelation child type is not the same as the expected child type, "
          + childType.FullName);
      }

      RdbQuery query = new RdbQuery(childType);

      for (int i = 0; i < pEntityRelation.ParentColumns.Length; i++) {
        Object value = this[pEntityRelation.ParentColumns[i].ColumnName];
        if (value != null) {
          // Only add constraint if value is non-null
          query.AddClause(pEntityRelation.ChildColumns[i], EntityQueryOp.EQ, value);
        }
      }
      return query;
    }
   
    #endregion

    #region new code

    /// <summary>
    /// Returns the clone of this entity, which will be associated with the same
    /// <see cref="PersistenceManager"/> as this entity.
    /// </summary>
    public virtual Entity Clone() {
      return Clone(this.PersistenceManager);
    }

    /// <summary>
    /// Returns the clone of this entity, which will be associated with the provided
    /// <see cref="PersistenceManager"/>.
    /// </summary>
    public virtual Entity Clone(PersistenceManager pManager) {
      Entity clone = pManager.CreateEntity(GetType());
      clone.ItemArray = ItemArray;
      return clone;
    }

    /// <summary>
    /// Utility method to ensure that an entity will be saved
    /// during an upcoming save operation.
    /// </summary>
    /// <param name="pEntity"></param>
    public static Entity EnsureModified(Entity pEntity) {
      if (pEntity.RowState == DataRowState.Unchanged)
        ((DataRow)pEntity).SetModified();

      return pEntity;
    }

    /// <summary>
    /// Returns true if the referenced Entity's value is null or the NullEntity.
    /// </summary>
    static public bool IsNullOrNullEntity(Object pEntity) {
      return IsNullOrNullEntity(pEntity as Entity);
    }

    /// <summary>
    /// Returns true if the referenced Entity's value is null or the NullEntity.
    /// </summary>
    static public bool IsNullOrNullEntity(Entity pEntity) {
      return (pEntity == null || pEntity.IsNullEntity);
    }

    /// <summary>
    /// Indicates whether this instance of Entity is executing on the client.
    /// </summary>
    protected bool ExecutingOnClient
    {
      get {
        PersistenceManager pm = PersistenceManager;
        return pm != null && pm.IsClient;
      }
    }

    /// <summary>
    /// Indicate that this instance is about to be saved by the provider, and gives the instance
    /// an opportunity to alter itself by finalizing modifications.
    /// 
    /// The default implementation does nothing.
    /// </summary>
    public virtual void BeforeSave() {
    }
    #endregion

    #region ICommonEntity Members

    void ICommonEntity.AcceptChanges()
    {
      this.AcceptChanges();
    }

    Boolean ICommonEntity.IsDetached
    {
      get {
        return this.IsDetached;
      }
    }

    Boolean ICommonEntity.IsNullEntity
    {
      get {
        return this.IsNullEntity;
      }
    }

    PrimaryKey ICommonEntity.PrimaryKey
    {
      get {
        return this.PrimaryKey;
      }
    }

    void ICommonEntity.RejectChanges()
    {
      this.RejectChanges();
    }

    DataRowState ICommonEntity.RowState
    {
      get {
        return this.RowState;
      }
    }

    #endregion
  }
}
