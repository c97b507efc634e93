namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using CYRETIX.Sequoia.BusinessObjectModel.Properties;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  /// <summary>
  /// An entity which maps to the following data source:
  ///   database Sequoia table Ncts.Guarantee.
  /// </summary>
  [Serializable]
  public abstract class GuaranteeDataRow : CYRETIXBusinessObject, IRdbEntity {
    protected GuaranteeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    /// <summary>
    /// The columns for this entity's underlying DataTable (TableName = Guarantee).
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public GuaranteeDataTable TypedTable {
      get { return (GuaranteeDataTable) this.Table; }
    }
    /// <summary>Typed accessor for the DataTable type for this row.</summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(GuaranteeDataTable);
    }
    /// <summary>
    /// An entity-specific WHERE clause that is appended to the original query's WHERE clause 
    /// when an entity is queried through a relation.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return "";}
    }
    /// <summary>
    /// Indicates whether the SQL query genterated for this type should specify SELECT DISTINCT.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false;}
    }
    /// <summary>
    /// The NctsDeclarationHeader entity pointed to by the many-to-one (or one-to-one) relation EntityRelations.NctsDeclarationHeader_Guarantee.
    /// </summary>
    [RelationProperty("NctsDeclarationHeader_Guarantee", QueryDirection.ParentQuery)]
    public virtual NctsDeclarationHeader NctsDeclarationHeader {
      get {
        NctsDeclarationHeader value;
        if (GetInterceptor<NctsDeclarationHeader>("NctsDeclarationHeader", GetNctsDeclarationHeaderImpl, out value)) return value;
        return GetNctsDeclarationHeaderImpl();
      }
      set {
        if (!SetInterceptor<NctsDeclarationHeader>("NctsDeclarationHeader", value, SetNctsDeclarationHeaderImpl))
          SetNctsDeclarationHeaderImpl(value);
      }
    }
    private NctsDeclarationHeader GetNctsDeclarationHeaderImpl() {
      return this.GetParent<NctsDeclarationHeader>(EntityRelations.NctsDeclarationHeader_Guarantee, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetNctsDeclarationHeaderImpl(NctsDeclarationHeader value) {
      if (value == null)
        SetNull(NctsDeclarationHeaderIDColumn);
      else
        SetColumnValue(NctsDeclarationHeaderIDColumn, value, value.NctsDeclarationHeaderIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsDeclarationHeader"));
    }
    /// <summary>
    /// The NctsGuaranteeType entity pointed to by the many-to-one (or one-to-one) relation EntityRelations.NctsGuaranteeType_Guarantee.
    /// </summary>
    [RelationProperty("NctsGuaranteeType_Guarantee", QueryDirection.ParentQuery)]
    public virtual NctsGuaranteeType NctsGuaranteeType {
      get {
        NctsGuaranteeType value;
        if (GetInterceptor<NctsGuaranteeType>("NctsGuaranteeType", GetNctsGuaranteeTypeImpl, out value)) return value;
        return GetNctsGuaranteeTypeImpl();
      }
      set {
        if (!SetInterceptor<NctsGuaranteeType>("NctsGuaranteeType", value, SetNctsGuaranteeTypeImpl))
          SetNctsGuaranteeTypeImpl(value);
      }
    }
    private NctsGuaranteeType GetNctsGuaranteeTypeImpl() {
      return this.GetParent<NctsGuaranteeType>(EntityRelations.NctsGuaranteeType_Guarantee, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetNctsGuaranteeTypeImpl(NctsGuaranteeType value) {
      if (value == null)
        SetNull(NctsGuaranteeTypeIDColumn);
      else
        SetColumnValue(NctsGuaranteeTypeIDColumn, value, value.NctsGuaranteeTypeIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsGuaranteeType"));
    }
    /// <summary>
    /// The GuaranteeReferences entities pointed to by the one-to-many relation EntityRelations.Guarantee_GuaranteeReference.
    /// </summary>
    [RelationProperty("Guarantee_GuaranteeReference", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<GuaranteeReference> GuaranteeReferences {
      get {
        ReadOnlyEntityList<GuaranteeReference> value;
        if (GetInterceptor<ReadOnlyEntityList<GuaranteeReference>>("GuaranteeReferences", GetGuaranteeReferencesImpl, out value)) return value;
        return GetGuaranteeReferencesImpl();
      }
    }
    private ReadOnlyEntityList<GuaranteeReference> GetGuaranteeReferencesImpl() {
      return this.GetManagedChildren<GuaranteeReference>(EntityRelations.Guarantee_GuaranteeReference);
    }

    /// <summary>
    /// Maps to column Ncts.Guarantee.GuaranteeID.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GuaranteeIDColumn {
      get { return TypedTable.GuaranteeIDColumn; }
    }

    /// <summary>
    /// Maps to column Ncts.Guarantee.GuaranteeID.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid GuaranteeID {
      get {
        Guid value;
        if (GetInterceptor<Guid>("GuaranteeID", GetGuaranteeIDImpl, out value)) return value;
        return GetGuaranteeIDImpl();
      }
    }
    private Guid GetGuaranteeIDImpl() {
      return (Guid) this.GetColumnValue(GuaranteeIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Maps to column Ncts.Guarantee.NctsDeclarationHeaderID.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsDeclarationHeaderIDColumn {
      get { return TypedTable.NctsDeclarationHeaderIDColumn; }
    }

    /// <summary>
    /// Maps to column Ncts.Guarantee.NctsDeclarationHeaderID.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid NctsDeclarationHeaderID {
      get {
        Guid value;
        if (GetInterceptor<Guid>("NctsDeclarationHeaderID", GetNctsDeclarationHeaderIDImpl, out value)) return value;
        return GetNctsDeclarationHeaderIDImpl();
      }
      set {
        if (!SetInterceptor<Guid>("NctsDeclarationHeaderID", value, SetNctsDeclarationHeaderIDImpl))
          SetNctsDeclarationHeaderIDImpl(value);
      }
    }
    private Guid GetNctsDeclarationHeaderIDImpl() {
      return (Guid) this.GetColumnValue(NctsDeclarationHeaderIDColumn, typeof(Guid), false);
    }
    private void SetNctsDeclarationHeaderIDImpl(Guid value) {
      SetColumnValue(NctsDeclarationHeaderIDColumn, value);
    }

    /// <summary>
    /// Maps to column Ncts.Guarantee.NctsGuaranteeTypeID.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsGuaranteeTypeIDColumn {
      get { return TypedTable.NctsGuaranteeTypeIDColumn; }
    }

    /// <summary>
    /// Maps to column Ncts.Guarantee.NctsGuaranteeTypeID.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid NctsGuaranteeTypeID {
      get {
        Guid value;
        if (GetInterceptor<Guid>("NctsGuaranteeTypeID", GetNctsGuaranteeTypeIDImpl, out value)) return value;
        return GetNctsGuaranteeTypeIDImpl();
      }
      set {
        if (!SetInterceptor<Guid>("NctsGuaranteeTypeID", value, SetNctsGuaranteeTypeIDImpl))
          SetNctsGuaranteeTypeIDImpl(value);
      }
    }
    private Guid GetNctsGuaranteeTypeIDImpl() {
      return (Guid) this.GetColumnValue(NctsGuaranteeTypeIDColumn, typeof(Guid), false);
    }
    private void SetNctsGuaranteeTypeIDImpl(Guid value) {
      SetColumnValue(NctsGuaranteeTypeIDColumn, value);
    }

  /// <summary>
  /// Provides metadata for the GuaranteeID column.
  /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn GuaranteeIDEntityColumn = new FensaFen.Persistence.EntityColumn(
    typeof(Guarantee), "GuaranteeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
  /// <summary>
  /// Provides metadata for the NctsDeclarationHeaderID column.
  /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn NctsDeclarationHeaderIDEntityColumn = new FensaFen.Persistence.EntityColumn(
    typeof(Guarantee), "NctsDeclarationHeaderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
  /// <summary>
  /// Provides metadata for the NctsGuaranteeTypeID column.
  /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn NctsGuaranteeTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(
    typeof(Guarantee), "NctsGuaranteeTypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
