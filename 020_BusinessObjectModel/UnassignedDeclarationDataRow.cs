/*
 * Maps one row of the UnassignedDeclaration data onto typed properties and serves as an abstract
 * base for the UnassignedDeclaration entity. Each column property finds its DataColumn through
 * TypedTable and routes reads and writes through the base interceptor before falling back to a
 * private Impl method. The Declaration property links to the related Declaration entity through
 * the DeclarationID column. Reading it goes through a relation query, and setting it writes into
 * DeclarationID. The static EntityColumn fields repeat the five columns for the persistence layer
 * with their nullability and access type.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using System;
  using System.Data;
  using System.Data.SqlTypes;
  using System.ComponentModel;

  
  /// <summary>
  /// Represents a row of data in the <c>UnassignedDeclarationDataTable</c>.
  /// </summary>
  [global::System.Serializable()]
  public abstract class UnassignedDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity {
    
    /// <summary>
    /// UnassignedDeclarationDataTable.NewRowFromBuilder creates rows from a builder; this
    /// constructor only forwards the builder to the base row.
    /// </summary>
    protected UnassignedDeclarationDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    #region Generated Property: TypedTable

    /// <summary>
    /// Gets the strongly typed <c>UnassignedDeclarationDataTable</c> to which the row belongs.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public UnassignedDeclarationDataTable TypedTable {
      get {
        // A row not owned by an UnassignedDeclarationDataTable throws InvalidCastException here,
        // and every Column property below reads through this cast.
        return (UnassignedDeclarationDataTable) base.Table;
      }
    }
    #endregion
    #region Generated Property: GetTableType

    /// <summary>
    /// The new modifier hides the base static member of the same name, so the result depends on the
    /// static type named at the call.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(UnassignedDeclarationDataTable);
    }
    #endregion
    #region Generated Property: SqlWhereClause
    
    /// <summary>
    /// Virtual hook that returns an empty string unless a derived row overrides it.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual String SqlWhereClause {
      get {
        return "";
      }
    }
    #endregion
    #region Generated Property: ForceSqlDistinct
    
    /// <summary>
    /// Virtual hook that returns false unless a derived row overrides it.
    /// </summary>
    [BindingBrowsableAttribute(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual Boolean ForceSqlDistinct {
      get {
        return false;
      }
    }
    #endregion


    #region Generated Relation Properties: Declaration
    /// <summary>
    /// Gets or sets the related <c>Declaration</c> entity based on the UnassignedDeclaration_Declaration relation.
    /// </summary>
    /// <value>
    /// The <c>Declaration</c> entity related to the current entity.
    /// </value>
    /// <remarks>
    /// Relation Name: <b>UnassignedDeclaration_Declaration</b>
    /// </remarks>
    [RelationProperty("UnassignedDeclaration_Declaration", QueryDirection.ParentQuery)]
    public virtual Declaration Declaration {
      get {
        Declaration interceptedValue;
        // The interceptor is asked first; a true result returns its value without running the
        // relation lookup.
        if (this.GetInterceptor<Declaration>("Declaration", new PropertyGetterCore<Declaration>(GetDeclarationImpl), out interceptedValue))
          return interceptedValue;
        else
          return GetDeclarationImpl();
      }
      set {
          if (!this.SetInterceptor<Declaration>("Declaration", value,
            new PropertySetterCore<Declaration>(SetDeclarationImpl)))
            SetDeclarationImpl(value);
      }
    }

    private Declaration GetDeclarationImpl() {
      // Looks up the related Declaration through the UnassignedDeclaration_Declaration relation
      // using the persistence manager's default query strategy. No result is kept in this class,
      // so each read without interception calls GetChild again.
      return GetChild<Declaration>(EntityRelations.UnassignedDeclaration_Declaration, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDeclarationImpl(Declaration value) {
      // Assigning null clears the DeclarationID column. Otherwise DeclarationIDColumn is set from
      // the given entity and its own DeclarationIDColumn, so the relation property and
      // DeclarationID share one column.
      if (value == null)
        this.SetNull(this.DeclarationIDColumn);
      else
        this.SetColumnValue(this.DeclarationIDColumn, value, value.DeclarationIDColumn);
      // Raised after either branch, so assigning null also notifies listeners. The plain column
      // setters in this class raise no event explicitly.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Declaration"));
    }
    #endregion

    #region Generated Column Infos: DeclarationIDColumn

    /// <summary>
    /// Gets the <c>DeclarationID</c> <c>DataColumn</c>.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DeclarationIDColumn {
      get {
        return TypedTable.DeclarationIDColumn;
      }
    }
    
    /// <summary>
    /// Gets the value of the <c>DeclarationIDColumn</c> column.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid DeclarationID {
      get {
        Guid interceptedValue;
        // Reads the same column that the Declaration setter writes.
        if (this.GetInterceptor<Guid>("DeclarationID", new PropertyGetterCore<Guid>(GetDeclarationIDImpl), out interceptedValue))
          return interceptedValue;
        else
          return GetDeclarationIDImpl();
      }
      set {
          // A direct write here raises no PropertyChanged for Declaration, unlike the relation
          // setter.
          if (!this.SetInterceptor<Guid>("DeclarationID", value,
            new PropertySetterCore<Guid>(SetDeclarationIDImpl)))
            SetDeclarationIDImpl(value);
      }
    }

    private Guid GetDeclarationIDImpl() {
      // Read with the flag false, so the result is cast straight to a non-nullable Guid.
      return ((Guid)(this.GetColumnValue(this.DeclarationIDColumn, typeof(Guid), false)));
    }

    private void SetDeclarationIDImpl(Guid value) {
      this.SetColumnValue(this.DeclarationIDColumn, value);
    }
    #endregion
    #region Generated Column Infos: TransportModeIDColumn

    /// <summary>
    /// Gets the <c>TransportModeID</c> <c>DataColumn</c>.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn TransportModeIDColumn {
      get {
        return TypedTable.TransportModeIDColumn;
      }
    }
    
    /// <summary>
    /// Gets the value of the <c>TransportModeIDColumn</c> column.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? TransportModeID {
      get {
        Guid? interceptedValue;
        if (this.GetInterceptor<Guid?>("TransportModeID", new PropertyGetterCore<Guid?>(GetTransportModeIDImpl), out interceptedValue))
          return interceptedValue;
        else
          return GetTransportModeIDImpl();
      }
      set {
          if (!this.SetInterceptor<Guid?>("TransportModeID", value,
            new PropertySetterCore<Guid?>(SetTransportModeIDImpl)))
            SetTransportModeIDImpl(value);
      }
    }

    private Guid? GetTransportModeIDImpl() {
      // Read with the true flag and cast to Guid?, so a null result becomes a null Guid? instead
      // of failing a Guid cast.
      return ((Guid?)(this.GetColumnValue(this.TransportModeIDColumn, typeof(Guid), true)));
    }

    private void SetTransportModeIDImpl(Guid? value) {
      // A null value is passed unchanged to SetColumnValue.
      this.SetColumnValue(this.TransportModeIDColumn, value);
    }
    #endregion
    #region Generated Column Infos: IsImportColumn

    /// <summary>
    /// Gets the <c>IsImport</c> <c>DataColumn</c>.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsImportColumn {
      get {
        return TypedTable.IsImportColumn;
      }
    }
    
    /// <summary>
    /// Gets the value of the <c>IsImportColumn</c> column.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual bool IsImport {
      get {
        bool interceptedValue;
        // Same interceptor path as the other columns, with a non-nullable bool result.
        if (this.GetInterceptor<bool>("IsImport", new PropertyGetterCore<bool>(GetIsImportImpl), out interceptedValue))
          return interceptedValue;
        else
          return GetIsImportImpl();
      }
      set {
          if (!this.SetInterceptor<bool>("IsImport", value,
            new PropertySetterCore<bool>(SetIsImportImpl)))
            SetIsImportImpl(value);
      }
    }

    private bool GetIsImportImpl() {
      // The Boolean cast unboxes, so GetColumnValue must return a boxed bool here or the cast
      // throws.
      return ((Boolean)(this.GetColumnValue(this.IsImportColumn, typeof(Boolean), false)));
    }

    private void SetIsImportImpl(bool value) {
      this.SetColumnValue(this.IsImportColumn, value);
    }
    #endregion
    #region Generated Column Infos: IsExportColumn

    /// <summary>
    /// Gets the <c>IsExport</c> <c>DataColumn</c>.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsExportColumn {
      get {
        return TypedTable.IsExportColumn;
      }
    }
    
    /// <summary>
    /// Gets the value of the <c>IsExportColumn</c> column.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual bool IsExport {
      get {
        bool interceptedValue;
        if (this.GetInterceptor<bool>("IsExport", new PropertyGetterCore<bool>(GetIsExportImpl), out interceptedValue))
          return interceptedValue;
        else
          return GetIsExportImpl();
      }
      set {
          if (!this.SetInterceptor<bool>("IsExport", value,
            new PropertySetterCore<bool>(SetIsExportImpl)))
            SetIsExportImpl(value);
      }
    }

    private bool GetIsExportImpl() {
      // Same unboxing cast as IsImport.
      return ((Boolean)(this.GetColumnValue(this.IsExportColumn, typeof(Boolean), false)));
    }

    private void SetIsExportImpl(bool value) {
      this.SetColumnValue(this.IsExportColumn, value);
    }
    #endregion
    #region Generated Column Infos: BadgeIDColumn

    /// <summary>
    /// Gets the <c>BadgeID</c> <c>DataColumn</c>.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn BadgeIDColumn {
      get {
        return TypedTable.BadgeIDColumn;
      }
    }
    
    /// <summary>
    /// Gets the value of the <c>BadgeIDColumn</c> column.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? BadgeID {
      get {
        Guid? interceptedValue;
        if (this.GetInterceptor<Guid?>("BadgeID", new PropertyGetterCore<Guid?>(GetBadgeIDImpl), out interceptedValue))
          return interceptedValue;
        else
          return GetBadgeIDImpl();
      }
      set {
          if (!this.SetInterceptor<Guid?>("BadgeID", value,
            new PropertySetterCore<Guid?>(SetBadgeIDImpl)))
            SetBadgeIDImpl(value);
      }
    }

    private Guid? GetBadgeIDImpl() {
      // Nullable like TransportModeID, with a true flag and a Guid? cast.
      return ((Guid?)(this.GetColumnValue(this.BadgeIDColumn, typeof(Guid), true)));
    }

    private void SetBadgeIDImpl(Guid? value) {
      // This is the only column whose EntityColumn is ReadWrite; the others declare ReadOnly,
      // although this class gives all of them setters.
      this.SetColumnValue(this.BadgeIDColumn, value);
    }
    #endregion
    
    /// <summary>
    /// The fourth argument is true for exactly the two Guid? columns, TransportModeID and BadgeID,
    /// and the fifth is true only for DeclarationID.
    /// </summary>
    public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(UnassignedDeclaration), "DeclarationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadOnly);
    
    public static readonly EntityColumn TransportModeIDEntityColumn = new EntityColumn(typeof(UnassignedDeclaration), "TransportModeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadOnly);
    
    public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof(UnassignedDeclaration), "IsImport", typeof(bool), false, false, false, DataSourceAccessType.ReadOnly);
    
    public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof(UnassignedDeclaration), "IsExport", typeof(bool), false, false, false, DataSourceAccessType.ReadOnly);
    
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(UnassignedDeclaration), "BadgeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
  }
}

#pragma warning restore 1591
