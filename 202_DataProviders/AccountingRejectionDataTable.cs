// Written for 202: the generated pieces of the AccountingRejection entity that the first commit lacks (AccountingRejectionDataTable, AccountingRejectionDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's AccountingRejectionDataRow that this part uses; relation properties: those the callers use (AccountingRejectionType).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The table of the <see cref="AccountingRejection"/> entities (Declaration.AccountingRejection).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class AccountingRejectionDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Parameterless constructor; it adds nothing to the base table's setup.
    /// </summary>
    public AccountingRejectionDataTable() { }

    /// <summary>
    /// Serialization constructor used when a serialized table is rebuilt; it forwards the stored
    /// state to the base table unchanged.
    /// </summary>
    protected AccountingRejectionDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this whenever it builds a row, so every row of this table is an
    /// AccountingRejection, the concrete type over AccountingRejectionDataRow.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new AccountingRejection(pRowBuilder); }

    /// <summary>
    /// Reports the same type that NewRowFromBuilder builds, so the table's declared row type
    /// matches its actual rows.
    /// </summary>
    protected override Type GetRowType() { return typeof(AccountingRejection); }

    /// <summary>
    /// Each column accessor resolves its column by name on every call and keeps no cached
    /// reference, unlike AllowedCpcDataTable's accessors. The string is the only link between the
    /// property and the column.
    /// </summary>
    public DataColumn AccountingRejectionIDColumn { get { return GetColumn("AccountingRejectionID"); } }

    public DataColumn AccountingRejectionTypeIDColumn { get { return GetColumn("AccountingRejectionTypeID"); } }

    public DataColumn SadAcceptanceResponseIDColumn { get { return GetColumn("SadAcceptanceResponseID"); } }

    public DataColumn CodeColumn { get { return GetColumn("Code"); } }

    public DataColumn DescriptionColumn { get { return GetColumn("Description"); } }

    public DataColumn AmountColumn { get { return GetColumn("Amount"); } }

    public DataColumn TurnColumn { get { return GetColumn("Turn"); } }

    public DataColumn FasEpuNumberColumn { get { return GetColumn("FasEpuNumber"); } }

    public DataColumn SecurityReferenceColumn { get { return GetColumn("SecurityReference"); } }

    public DataColumn DefermentPrefixColumn { get { return GetColumn("DefermentPrefix"); } }

    public DataColumn DefermentNumberColumn { get { return GetColumn("DefermentNumber"); } }

    /// <summary>
    /// Maps this table to the Declaration owner's AccountingRejection table. Unlike
    /// AllowedCpcDataTable, it sets no column mappings, concurrency column or column list, so those
    /// keep whatever RdbTableMappingInfo starts with.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "AccountingRejection";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="AccountingRejection"/> entity.</summary>
  [Serializable]
  public abstract class AccountingRejectionDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Abstract: the table creates concrete rows as AccountingRejection through NewRowFromBuilder,
    /// which passes its builder down to here.
    /// </summary>
    protected AccountingRejectionDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with the concrete table type. The cast throws InvalidCastException
    /// if the row's Table is a different table type, and every Column property below depends on it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AccountingRejectionDataTable TypedTable { get { return (AccountingRejectionDataTable)Table; } }

    /// <summary>
    /// Static and hidden with new, so the result depends on the compile-time type used in the call;
    /// it names the table type paired with this row.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(AccountingRejectionDataTable); }

    /// <summary>
    /// Primary key metadata: the second flag is set only on this column. The column is also
    /// non-nullable and has no setter below, so the key is read-only through this class.
    /// </summary>
    public static readonly EntityColumn AccountingRejectionIDEntityColumn = new EntityColumn(typeof(AccountingRejection), "AccountingRejectionID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Each Column property forwards to TypedTable, so it only works while the row belongs to an
    /// AccountingRejectionDataTable.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AccountingRejectionIDColumn { get { return TypedTable.AccountingRejectionIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid AccountingRejectionID {
      // The false argument matches the non-nullable EntityColumn above, and the result is unboxed
      // straight to Guid.
      get { return (Guid)GetColumnValue(AccountingRejectionIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// Foreign key to AccountingRejectionType; the AccountingRejectionType relation property at the
    /// end of the class writes this same column.
    /// </summary>
    public static readonly EntityColumn AccountingRejectionTypeIDEntityColumn = new EntityColumn(typeof(AccountingRejection), "AccountingRejectionTypeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AccountingRejectionTypeIDColumn { get { return TypedTable.AccountingRejectionTypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid AccountingRejectionTypeID {
      get { return (Guid)GetColumnValue(AccountingRejectionTypeIDColumn, typeof(Guid), false); }
      // This setter writes the raw Guid and raises no AccountingRejectionType change notice
      // itself, unlike the relation setter.
      set { SetColumnValue(AccountingRejectionTypeIDColumn, value); }
    }

    /// <summary>
    /// Non-nullable Guid foreign key with no relation property in this class, so it is read and
    /// written only as a raw Guid.
    /// </summary>
    public static readonly EntityColumn SadAcceptanceResponseIDEntityColumn = new EntityColumn(typeof(AccountingRejection), "SadAcceptanceResponseID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadAcceptanceResponseIDColumn { get { return TypedTable.SadAcceptanceResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid SadAcceptanceResponseID {
      get { return (Guid)GetColumnValue(SadAcceptanceResponseIDColumn, typeof(Guid), false); }
      set { SetColumnValue(SadAcceptanceResponseIDColumn, value); }
    }

    /// <summary>
    /// From Code onward, every column is flagged nullable both in its EntityColumn and in its
    /// getter's GetColumnValue call, so reads can yield null.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(AccountingRejection), "Code", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Code {
      get { return (string)GetColumnValue(CodeColumn, typeof(string), true); }
      set { SetColumnValue(CodeColumn, value); }
    }

    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(AccountingRejection), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Description {
      get { return (string)GetColumnValue(DescriptionColumn, typeof(string), true); }
      set { SetColumnValue(DescriptionColumn, value); }
    }

    public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(AccountingRejection), "Amount", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AmountColumn { get { return TypedTable.AmountColumn; } }

    /// <summary>
    /// Amount is the only numeric column. It is exposed as Decimal? while GetColumnValue is given
    /// the underlying typeof(Decimal) with nullable true.
    /// </summary>
    [DBDataType(typeof(Decimal))]
    public virtual Decimal? Amount {
      // The cast to Decimal? lets a null result pass through instead of failing an unboxing cast.
      get { return (Decimal?)GetColumnValue(AmountColumn, typeof(Decimal), true); }
      set { SetColumnValue(AmountColumn, value); }
    }

    public static readonly EntityColumn TurnEntityColumn = new EntityColumn(typeof(AccountingRejection), "Turn", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TurnColumn { get { return TypedTable.TurnColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Turn {
      get { return (string)GetColumnValue(TurnColumn, typeof(string), true); }
      set { SetColumnValue(TurnColumn, value); }
    }

    public static readonly EntityColumn FasEpuNumberEntityColumn = new EntityColumn(typeof(AccountingRejection), "FasEpuNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FasEpuNumberColumn { get { return TypedTable.FasEpuNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string FasEpuNumber {
      get { return (string)GetColumnValue(FasEpuNumberColumn, typeof(string), true); }
      set { SetColumnValue(FasEpuNumberColumn, value); }
    }

    public static readonly EntityColumn SecurityReferenceEntityColumn = new EntityColumn(typeof(AccountingRejection), "SecurityReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SecurityReferenceColumn { get { return TypedTable.SecurityReferenceColumn; } }

    [DBDataType(typeof(string))]
    public virtual string SecurityReference {
      get { return (string)GetColumnValue(SecurityReferenceColumn, typeof(string), true); }
      set { SetColumnValue(SecurityReferenceColumn, value); }
    }

    public static readonly EntityColumn DefermentPrefixEntityColumn = new EntityColumn(typeof(AccountingRejection), "DefermentPrefix", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefermentPrefixColumn { get { return TypedTable.DefermentPrefixColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DefermentPrefix {
      get { return (string)GetColumnValue(DefermentPrefixColumn, typeof(string), true); }
      set { SetColumnValue(DefermentPrefixColumn, value); }
    }

    public static readonly EntityColumn DefermentNumberEntityColumn = new EntityColumn(typeof(AccountingRejection), "DefermentNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefermentNumberColumn { get { return TypedTable.DefermentNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DefermentNumber {
      get { return (string)GetColumnValue(DefermentNumberColumn, typeof(string), true); }
      set { SetColumnValue(DefermentNumberColumn, value); }
    }

    /// <summary>
    /// The attribute and the getter both name the AccountingRejectionType_AccountingRejection
    /// relation, navigating from this row to its parent.
    /// </summary>
    [RelationProperty("AccountingRejectionType_AccountingRejection", QueryDirection.ParentQuery)]
    public virtual AccountingRejectionType AccountingRejectionType {
      // Fetches the parent with the persistence manager's default query strategy and, unlike the
      // AllowedCpc relation properties, with no interceptor hook.
      get { return GetParent<AccountingRejectionType>(EntityRelations.AccountingRejectionType_AccountingRejection, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Null clears the foreign key through SetNull. A parent passes itself together with its
        // own AccountingRejectionTypeIDColumn, so the key written comes from that parent entity
        // rather than from a Guid argument.
        if (value == null) { SetNull(AccountingRejectionTypeIDColumn); } else { SetColumnValue(AccountingRejectionTypeIDColumn, value, value.AccountingRejectionTypeIDColumn); }
        // The change notice is raised after either branch, so listeners hear about both clearing
        // and reassignment.
        OnPropertyChanged(new PropertyChangedEventArgs("AccountingRejectionType"));
      }
    }
  }
}
