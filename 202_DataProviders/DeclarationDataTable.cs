// Written for 202: the generated pieces of the Declaration entity that the first commit lacks (DeclarationDataTable, DeclarationDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's DeclarationDataRow that this part uses; relation properties: those the callers use (DeclarationType, CfspSupplementarySummary, SadHeader, CfspFrontierSummary, DepHeaders, OfflineImport, DeclarationStatus).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The table of the <see cref="Declaration"/> entities (Declaration.Declaration).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class DeclarationDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// The parameterless constructor lets the persistence framework create the table before rows
    /// are added.
    /// </summary>
    public DeclarationDataTable() { }

    /// <summary>
    /// The serialization constructor restores the table's schema and rows from serialized state
    /// through the base class.
    /// </summary>
    protected DeclarationDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// The table creates every new row as a Declaration entity, so rows read from this table can be
    /// treated as that type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Declaration(pRowBuilder); }

    /// <summary>
    /// The row type reported here must agree with the type NewRowFromBuilder creates.
    /// </summary>
    protected override Type GetRowType() { return typeof(Declaration); }

    /// <summary>
    /// Each column accessor looks the column up by name on every call. The strings must match the
    /// names used in the EntityColumn definitions and in the mapped database table.
    /// </summary>
    public DataColumn DeclarationIDColumn { get { return GetColumn("DeclarationID"); } }

    public DataColumn DeclarationTypeIDColumn { get { return GetColumn("DeclarationTypeID"); } }

    public DataColumn GatewayIDColumn { get { return GetColumn("GatewayID"); } }

    public DataColumn DeclarationStatusIDColumn { get { return GetColumn("DeclarationStatusID"); } }

    public DataColumn PreClearanceDeclarationStatusIDColumn { get { return GetColumn("PreClearanceDeclarationStatusID"); } }

    public DataColumn DeclarationTimeColumn { get { return GetColumn("DeclarationTime"); } }

    public DataColumn StatusSummaryColumn { get { return GetColumn("StatusSummary"); } }

    public DataColumn StatusModifiedTimeColumn { get { return GetColumn("StatusModifiedTime"); } }

    public DataColumn AcceptanceTimeColumn { get { return GetColumn("AcceptanceTime"); } }

    public DataColumn DeclarationStatusModifiedTimeColumn { get { return GetColumn("DeclarationStatusModifiedTime"); } }

    public DataColumn LockedColumn { get { return GetColumn("Locked"); } }

    public DataColumn FinalisedColumn { get { return GetColumn("Finalised"); } }

    public DataColumn IsDeletedColumn { get { return GetColumn("IsDeleted"); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn"); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Maps this table to the Declaration table owned by the Declaration schema; the framework uses
    /// this mapping when it queries and saves rows.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "Declaration";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="Declaration"/> entity.</summary>
  [Serializable]
  public abstract class DeclarationDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Rows are built only through the framework's row builder, which the table's NewRowFromBuilder
    /// supplies.
    /// </summary>
    protected DeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new DeclarationDataTable TypedTable { get { return (DeclarationDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(DeclarationDataTable); }

    /// <summary>
    /// The flags match the property types. The first flag is true exactly where the property is
    /// nullable, and the second is true only for DeclarationID, which also has no setter.
    /// </summary>
    public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(Declaration), "DeclarationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationIDColumn { get { return TypedTable.DeclarationIDColumn; } }

    /// <summary>
    /// DeclarationID is read-only here, so a row's identity cannot be changed through this
    /// property.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid DeclarationID {
      // The last argument to GetColumnValue matches the property's nullability: false with a
      // non-nullable cast, true with a nullable cast that yields null when no value is stored.
      get { return (Guid)GetColumnValue(DeclarationIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn DeclarationTypeIDEntityColumn = new EntityColumn(typeof(Declaration), "DeclarationTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationTypeIDColumn { get { return TypedTable.DeclarationTypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DeclarationTypeID {
      get { return (Guid?)GetColumnValue(DeclarationTypeIDColumn, typeof(Guid), true); }
      // Setting this column directly changes the foreign key that the DeclarationType relation
      // property reads.
      set { SetColumnValue(DeclarationTypeIDColumn, value); }
    }

    public static readonly EntityColumn GatewayIDEntityColumn = new EntityColumn(typeof(Declaration), "GatewayID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GatewayIDColumn { get { return TypedTable.GatewayIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? GatewayID {
      get { return (Guid?)GetColumnValue(GatewayIDColumn, typeof(Guid), true); }
      set { SetColumnValue(GatewayIDColumn, value); }
    }

    public static readonly EntityColumn DeclarationStatusIDEntityColumn = new EntityColumn(typeof(Declaration), "DeclarationStatusID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationStatusIDColumn { get { return TypedTable.DeclarationStatusIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DeclarationStatusID {
      get { return (Guid?)GetColumnValue(DeclarationStatusIDColumn, typeof(Guid), true); }
      // Setting this column directly changes the foreign key that the DeclarationStatus relation
      // property reads.
      set { SetColumnValue(DeclarationStatusIDColumn, value); }
    }

    public static readonly EntityColumn PreClearanceDeclarationStatusIDEntityColumn = new EntityColumn(typeof(Declaration), "PreClearanceDeclarationStatusID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreClearanceDeclarationStatusIDColumn { get { return TypedTable.PreClearanceDeclarationStatusIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? PreClearanceDeclarationStatusID {
      get { return (Guid?)GetColumnValue(PreClearanceDeclarationStatusIDColumn, typeof(Guid), true); }
      // This status column is separate from DeclarationStatusID, and neither relation property
      // below reads or writes it.
      set { SetColumnValue(PreClearanceDeclarationStatusIDColumn, value); }
    }

    public static readonly EntityColumn DeclarationTimeEntityColumn = new EntityColumn(typeof(Declaration), "DeclarationTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationTimeColumn { get { return TypedTable.DeclarationTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? DeclarationTime {
      get { return (DateTime?)GetColumnValue(DeclarationTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(DeclarationTimeColumn, value); }
    }

    public static readonly EntityColumn StatusSummaryEntityColumn = new EntityColumn(typeof(Declaration), "StatusSummary", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StatusSummaryColumn { get { return TypedTable.StatusSummaryColumn; } }

    [DBDataType(typeof(string))]
    public virtual string StatusSummary {
      get { return (string)GetColumnValue(StatusSummaryColumn, typeof(string), true); }
      // StatusSummary is a nullable string, so null is a valid stored value and is passed through
      // unchanged.
      set { SetColumnValue(StatusSummaryColumn, value); }
    }

    public static readonly EntityColumn StatusModifiedTimeEntityColumn = new EntityColumn(typeof(Declaration), "StatusModifiedTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StatusModifiedTimeColumn { get { return TypedTable.StatusModifiedTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? StatusModifiedTime {
      get { return (DateTime?)GetColumnValue(StatusModifiedTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(StatusModifiedTimeColumn, value); }
    }

    public static readonly EntityColumn AcceptanceTimeEntityColumn = new EntityColumn(typeof(Declaration), "AcceptanceTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AcceptanceTimeColumn { get { return TypedTable.AcceptanceTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? AcceptanceTime {
      get { return (DateTime?)GetColumnValue(AcceptanceTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(AcceptanceTimeColumn, value); }
    }

    public static readonly EntityColumn DeclarationStatusModifiedTimeEntityColumn = new EntityColumn(typeof(Declaration), "DeclarationStatusModifiedTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationStatusModifiedTimeColumn { get { return TypedTable.DeclarationStatusModifiedTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? DeclarationStatusModifiedTime {
      get { return (DateTime?)GetColumnValue(DeclarationStatusModifiedTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(DeclarationStatusModifiedTimeColumn, value); }
    }

    public static readonly EntityColumn LockedEntityColumn = new EntityColumn(typeof(Declaration), "Locked", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn LockedColumn { get { return TypedTable.LockedColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool Locked {
      // Locked is a non-nullable bool column, so the getter always returns a value; the cast has
      // no null case to handle.
      get { return (bool)GetColumnValue(LockedColumn, typeof(bool), false); }
      set { SetColumnValue(LockedColumn, value); }
    }

    public static readonly EntityColumn FinalisedEntityColumn = new EntityColumn(typeof(Declaration), "Finalised", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FinalisedColumn { get { return TypedTable.FinalisedColumn; } }

    /// <summary>
    /// Finalised is a nullable DateTime rather than a bool, so callers test whether it has a value
    /// instead of reading true or false.
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime? Finalised {
      get { return (DateTime?)GetColumnValue(FinalisedColumn, typeof(DateTime), true); }
      set { SetColumnValue(FinalisedColumn, value); }
    }

    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(Declaration), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn { get { return TypedTable.IsDeletedColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsDeleted {
      // IsDeleted is non-nullable like Locked, so every row carries an explicit value for it.
      get { return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false); }
      set { SetColumnValue(IsDeletedColumn, value); }
    }

    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Declaration), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; } }

    /// <summary>
    /// CreatedOn and CreatedBy are non-nullable while ModifiedOn and ModifiedBy are nullable, so a
    /// row can carry creation data with no modification data.
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get { return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Declaration), "CreatedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.CreatedByColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid CreatedBy {
      get { return (Guid)GetColumnValue(CreatedByColumn, typeof(Guid), false); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Declaration), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      get { return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Declaration), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.ModifiedByColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? ModifiedBy {
      get { return (Guid?)GetColumnValue(ModifiedByColumn, typeof(Guid), true); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Declaration), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    /// <summary>
    /// RowVersion is a non-nullable Int32 column with both getter and setter.
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      get { return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// The parent is found through the DeclarationTypeID foreign key using the persistence
    /// manager's default query strategy, so whether a read queries the data source depends on that
    /// strategy.
    /// </summary>
    [RelationProperty("DeclarationType_Declaration", QueryDirection.ParentQuery)]
    public virtual DeclarationType DeclarationType {
      get { return GetParent<DeclarationType>(EntityRelations.DeclarationType_Declaration, PersistenceManager.DefaultQueryStrategy); }
      // Assigning null clears the foreign key. Assigning a type copies that type's
      // DeclarationTypeID into this row; for example, a type whose id is X leaves
      // DeclarationTypeID equal to X. The change notification is raised for the relation name in
      // both cases.
      set {
        if (value == null) { SetNull(DeclarationTypeIDColumn); } else { SetColumnValue(DeclarationTypeIDColumn, value, value.DeclarationTypeIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("DeclarationType"));
      }
    }

    /// <summary>
    /// Each single-child property returns one related row through the named relation, using the
    /// default query strategy.
    /// </summary>
    [RelationProperty("Declaration_CfspSupplementarySummary", QueryDirection.ChildQuery)]
    public virtual CfspSupplementarySummary CfspSupplementarySummary {
      get { return GetChild<CfspSupplementarySummary>(EntityRelations.Declaration_CfspSupplementarySummary, PersistenceManager.DefaultQueryStrategy); }
    }

    [RelationProperty("Declaration_SadHeader", QueryDirection.ChildQuery)]
    public virtual SadHeader SadHeader {
      get { return GetChild<SadHeader>(EntityRelations.Declaration_SadHeader, PersistenceManager.DefaultQueryStrategy); }
    }

    [RelationProperty("Declaration_CfspFrontierSummary", QueryDirection.ChildQuery)]
    public virtual CfspFrontierSummary CfspFrontierSummary {
      get { return GetChild<CfspFrontierSummary>(EntityRelations.Declaration_CfspFrontierSummary, PersistenceManager.DefaultQueryStrategy); }
    }

    /// <summary>
    /// DepHeaders is the only collection relation here. It is read through GetManagedChildren with
    /// no query strategy argument and comes back as a read-only list, so headers cannot be added or
    /// removed through it.
    /// </summary>
    [RelationProperty("Declaration_DepHeader", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<DepHeader> DepHeaders {
      get { return GetManagedChildren<DepHeader>(EntityRelations.Declaration_DepHeader); }
    }

    [RelationProperty("Declaration_OfflineImport", QueryDirection.ChildQuery)]
    public virtual OfflineImport OfflineImport {
      get { return GetChild<OfflineImport>(EntityRelations.Declaration_OfflineImport, PersistenceManager.DefaultQueryStrategy); }
    }

    /// <summary>
    /// Works like DeclarationType, but reads and writes through DeclarationStatusID;
    /// PreClearanceDeclarationStatusID is not affected.
    /// </summary>
    [RelationProperty("DeclarationStatus_Declaration", QueryDirection.ParentQuery)]
    public virtual DeclarationStatus DeclarationStatus {
      get { return GetParent<DeclarationStatus>(EntityRelations.DeclarationStatus_Declaration, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Assigning null clears DeclarationStatusID. Otherwise the status row's own
        // DeclarationStatusID is copied into this row, and the notification is raised for the
        // relation name.
        if (value == null) { SetNull(DeclarationStatusIDColumn); } else { SetColumnValue(DeclarationStatusIDColumn, value, value.DeclarationStatusIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("DeclarationStatus"));
      }
    }
  }
}
