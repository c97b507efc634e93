namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  #region GuaranteeReference
  [Serializable()]
  public abstract class GuaranteeReferenceDataRow : CYRETIXBusinessObject, IRdbEntity {

    #region Ctor
    protected GuaranteeReferenceDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    #endregion

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public GuaranteeReferenceDataTable TypedTable {
      get {return (GuaranteeReferenceDataTable)Table;}
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(GuaranteeReferenceDataTable);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { 
      get { return ""; }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { 
      get { return false; }
    }

    [RelationProperty("GuaranteeReference_GuaranteeValidityLimitation", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<GuaranteeValidityLimitation> GuaranteeValidityLimitations {
      get {
        ReadOnlyEntityList<GuaranteeValidityLimitation> value; 
        if (GetInterceptor("GuaranteeValidityLimitations", () => GuaranteeValidityLimitationsImpl, out value)) return value;
        return GuaranteeValidityLimitationsImpl;
      }
    }

    private ReadOnlyEntityList<GuaranteeValidityLimitation> GuaranteeValidityLimitationsImpl {
      get { return GetManagedChildren<GuaranteeValidityLimitation>(EntityRelations.GuaranteeReference_GuaranteeValidityLimitation); }
    }

    [RelationProperty("Guarantee_GuaranteeReference", QueryDirection.ParentQuery)]
    public virtual Guarantee Guarantee {
      get {
        Guarantee value;
        if (GetInterceptor("Guarantee", () => GuaranteeImpl, out value)) return value;     
        return GuaranteeImpl;
      }
      set {
        if (!SetInterceptor("Guarantee", value, newValue => GuaranteeImpl = newValue))
          GuaranteeImpl = value;
      }
    }

    private Guarantee GuaranteeImpl {
      get { return GetParent<Guarantee>(EntityRelations.Guarantee_GuaranteeReference, PersistenceManager.DefaultQueryStrategy); }
      set {
        if (value == null)
          SetNull(GuaranteeIDColumn);
        else
          this.SetColumnValue(GuaranteeIDColumn, value, value.GuaranteeIDColumn);
        OnPropertyChanged(new PropertyChangedEventArgs("Guarantee"));
      }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GuaranteeReferenceIDColumn {
      get { return this.TypedTable.GuaranteeReferenceIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid GuaranteeReferenceID {
      get {
        Guid value;
        if (GetInterceptor("GuaranteeReferenceID", () => GuaranteeReferenceIDImpl, out value)) return value;
        return GuaranteeReferenceIDImpl;
      }
    }
    private Guid GuaranteeReferenceIDImpl {
      get { return (Guid)this.GetColumnValue(this.GuaranteeReferenceIDColumn, typeof(Guid), false); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GuaranteeIDColumn {
      get { return this.TypedTable.GuaranteeIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid GuaranteeID {
      get {
        Guid value;
        if (GetInterceptor("GuaranteeID", () => GuaranteeIDImpl, out value)) return value;
        return GuaranteeIDImpl;
      }
      set {
        if (!SetInterceptor("GuaranteeID", value, newValue => GuaranteeIDImpl = newValue))
          GuaranteeIDImpl = value;
      }
    }

    private Guid GuaranteeIDImpl {
      get { return (Guid)this.GetColumnValue(this.GuaranteeIDColumn, typeof(Guid), false); }
      set { this.SetColumnValue(this.GuaranteeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ReferenceNumberColumn {
      get { return this.TypedTable.ReferenceNumberColumn; }
    }

    [MaxTextLength(24)]
    [DBDataType(typeof(string))]
    public virtual string ReferenceNumber {
      get {
        string value;
        if (GetInterceptor("ReferenceNumber", () => ReferenceNumberImpl, out value)) return value;
        return ReferenceNumberImpl;
      }
      set {
        if (!SetInterceptor("ReferenceNumber", value, newValue => ReferenceNumberImpl = newValue))
          ReferenceNumberImpl = value;
      }
    }

    private string ReferenceNumberImpl {
      get { return (string)this.GetColumnValue(this.ReferenceNumberColumn, typeof(string), true); }
      set { this.SetColumnValue(this.ReferenceNumberColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OtherReferenceColumn {
      get { return this.TypedTable.OtherReferenceColumn; }
    }

    [MaxTextLength(35)]
    [DBDataType(typeof(string))]
    public virtual string OtherReference {
      get {
        string value;
        if (GetInterceptor("OtherReference", () => OtherReferenceImpl, out value)) return value;
        return OtherReferenceImpl;
      }
      set {
        if (!SetInterceptor("OtherReference", value, newValue => OtherReferenceImpl = newValue))
          OtherReferenceImpl = value;
      }
    }

    private string OtherReferenceImpl {
      get { return (string)this.GetColumnValue(this.OtherReferenceColumn, typeof(string), true); }
      set { this.SetColumnValue(this.OtherReferenceColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AccessCodeColumn {
      get { return this.TypedTable.AccessCodeColumn; }
    }

    [MaxTextLength(4)]
    [DBDataType(typeof(string))]
    public virtual string AccessCode {
      get {
        string value;
        if (GetInterceptor("AccessCode", () => AccessCodeImpl, out value)) return value;
        return AccessCodeImpl;
      }
      set {
        if (!SetInterceptor("AccessCode", value, newValue => AccessCodeImpl = newValue))
          AccessCodeImpl = value;
      }
    }

    private string AccessCodeImpl {
      get { return (string)this.GetColumnValue(this.AccessCodeColumn, typeof(string), true); }
      set { this.SetColumnValue(this.AccessCodeColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsNotValidForEcColumn {
      get { return this.TypedTable.IsNotValidForEcColumn; }
    }

    [DBDataType(typeof(Boolean))]
    public virtual Nullable<Boolean> IsNotValidForEc {
      get {
        Nullable<Boolean> value;
        if (GetInterceptor("IsNotValidForEc", () => IsNotValidForEcImpl, out value)) return value;
        return IsNotValidForEcImpl;
      }
      set {
        if (!SetInterceptor("IsNotValidForEc", value, newValue => IsNotValidForEcImpl = newValue))
          IsNotValidForEcImpl = value;
      }
    }

    private Nullable<Boolean> IsNotValidForEcImpl {
      get { return (Nullable<Boolean>)this.GetColumnValue(this.IsNotValidForEcColumn, typeof(Boolean), true); }
      set { this.SetColumnValue(this.IsNotValidForEcColumn, value); }
    }

    public static readonly EntityColumn GuaranteeReferenceIDEntityColumn =
      new EntityColumn(typeof(GuaranteeReference), "GuaranteeReferenceID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn GuaranteeIDEntityColumn =
      new EntityColumn(typeof(GuaranteeReference), "GuaranteeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ReferenceNumberEntityColumn =
      new EntityColumn(typeof(GuaranteeReference), "ReferenceNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn OtherReferenceEntityColumn =
      new EntityColumn(typeof(GuaranteeReference), "OtherReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn AccessCodeEntityColumn =
      new EntityColumn(typeof(GuaranteeReference), "AccessCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn IsNotValidForEcEntityColumn =
      new EntityColumn(typeof(GuaranteeReference), "IsNotValidForEc", typeof(Boolean), true, false, false, DataSourceAccessType.ReadWrite);

  }
  #endregion
}
