// Restored: the generated entity code below is missing from the first commit; it is written after the columns its
// callers, its property descriptor and its neighbours name, in the style of the generated files around it.
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>The generated columns and relations of <see cref="AccountingRejectionType"/>.</summary>
  [Serializable]
  public abstract class AccountingRejectionTypeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
    /// <summary>
    /// Abstract; the table's NewRowFromBuilder builds the rows as AccountingRejectionType.
    /// </summary>
    protected AccountingRejectionTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base Table with a cast to the typed table, which the column properties below read.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AccountingRejectionTypeDataTable TypedTable { get { return (AccountingRejectionTypeDataTable) base.Table; } }

    /// <summary>
    /// Static and hidden with new, so callers can get the table type without having a row.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(AccountingRejectionTypeDataTable); }

    /// <summary>
    /// Each code accessor comes in two forms: the parameterless one uses the default persistence
    /// manager, and the other looks the row up in the given manager by its literal code.
    /// </summary>
    public static AccountingRejectionType SSCTY() { return SSCTY(PersistenceManager.DefaultManager); }
    public static AccountingRejectionType SSCTY(PersistenceManager pManager) { return ByCode(pManager, "SSCTY"); }

    public static AccountingRejectionType FAS() { return FAS(PersistenceManager.DefaultManager); }
    public static AccountingRejectionType FAS(PersistenceManager pManager) { return ByCode(pManager, "FAS"); }

    public static AccountingRejectionType DAN() { return DAN(PersistenceManager.DefaultManager); }
    public static AccountingRejectionType DAN(PersistenceManager pManager) { return ByCode(pManager, "DAN"); }

    /// <summary>The code-table row with this code, or the null entity.</summary>
    private static AccountingRejectionType ByCode(PersistenceManager pManager, string pCode) {
      // Queries on the static Code column descriptor for an exact match on the code.
      var query = new EntityQuery(typeof(AccountingRejectionType));
      query.AddClause(CodeEntityColumn, EntityQueryOp.EQ, pCode);
      // Returns the first row found; if several rows share the code, whichever comes first in the
      // results wins.
      foreach (var row in pManager.GetEntities<AccountingRejectionType>(query)) return row;
      // When nothing matches, the manager's null entity is returned rather than null, so callers
      // test IsNullEntity.
      return pManager.GetNullEntity<AccountingRejectionType>();
    }

    /// <summary>
    /// Column properties are virtual and read through TypedTable, so they resolve to the typed
    /// table's lazily cached columns.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AccountingRejectionTypeIDColumn { get { return TypedTable.AccountingRejectionTypeIDColumn; } }

    /// <summary>
    /// The key has a getter only; this property offers no setter.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid AccountingRejectionTypeID {
      get {
        Guid lval;
        // An interceptor gets the first chance at the value; only when it returns false is the
        // column read directly through the Impl method.
        if (GetInterceptor<Guid>("AccountingRejectionTypeID", GetAccountingRejectionTypeIDImpl, out lval)) return lval;
        return GetAccountingRejectionTypeIDImpl();
      }
    }
    private Guid GetAccountingRejectionTypeIDImpl() { return (Guid) GetColumnValue(AccountingRejectionTypeIDColumn, typeof(Guid), false); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Code {
      get {
        string lval;
        if (GetInterceptor<string>("Code", GetCodeImpl, out lval)) return lval;
        return GetCodeImpl();
      }
      set {
        // Writes also go to the interceptor first; SetCodeImpl runs here only when the interceptor
        // returns false.
        if (!SetInterceptor<string>("Code", value, SetCodeImpl)) SetCodeImpl(value);
      }
    }
    private string GetCodeImpl() { return (string) GetColumnValue(CodeColumn, typeof(string), false); }
    private void SetCodeImpl(string value) { SetColumnValue(CodeColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    /// <summary>
    /// Description follows the same interceptor pattern as Code.
    /// </summary>
    [DBDataType(typeof(string))]
    public virtual string Description {
      get {
        string lval;
        if (GetInterceptor<string>("Description", GetDescriptionImpl, out lval)) return lval;
        return GetDescriptionImpl();
      }
      set {
        if (!SetInterceptor<string>("Description", value, SetDescriptionImpl)) SetDescriptionImpl(value);
      }
    }
    private string GetDescriptionImpl() { return (string) GetColumnValue(DescriptionColumn, typeof(string), false); }
    private void SetDescriptionImpl(string value) { SetColumnValue(DescriptionColumn, value); }

    /// <summary>
    /// The rejections that reference this type through the named relation, as a read-only child
    /// list.
    /// </summary>
    [RelationProperty("AccountingRejectionType_AccountingRejection", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccountingRejection> AccountingRejections {
      get { return GetManagedChildren<AccountingRejection>(EntityRelations.AccountingRejectionType_AccountingRejection); }
    }

    /// <summary>
    /// Static column descriptors used to build entity queries, as ByCode does with
    /// CodeEntityColumn.
    /// </summary>
    public static readonly EntityColumn AccountingRejectionTypeIDEntityColumn = new EntityColumn(typeof(AccountingRejectionType), "AccountingRejectionTypeID", typeof(Guid), false, true, false);
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(AccountingRejectionType), "Code", typeof(string), false, false, false);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(AccountingRejectionType), "Description", typeof(string), false, false, false);
  }

  /// <summary>The table of <see cref="AccountingRejectionType"/> entities.</summary>
  [Serializable, BindingBrowsable(false)]
  public class AccountingRejectionTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Backing fields for the columns, filled on first access and reused afterwards.
    /// </summary>
    private DataColumn mAccountingRejectionTypeIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;

    public AccountingRejectionTypeDataTable() { }
    protected AccountingRejectionTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// The table creates AccountingRejectionType rows, the concrete class this abstract row is
    /// built as.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new AccountingRejectionType(pRowBuilder); }
    protected override Type GetRowType() { return typeof(AccountingRejectionType); }
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// The first read looks the column up by name and caches it; for example, CodeColumn's first
    /// read stores the "Code" column, and later reads return the field.
    /// </summary>
    public DataColumn AccountingRejectionTypeIDColumn { get { return mAccountingRejectionTypeIDColumn ?? (mAccountingRejectionTypeIDColumn = GetColumn("AccountingRejectionTypeID", true)); } }
    public DataColumn CodeColumn { get { return mCodeColumn ?? (mCodeColumn = GetColumn("Code", true)); } }
    public DataColumn DescriptionColumn { get { return mDescriptionColumn ?? (mDescriptionColumn = GetColumn("Description", true)); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      // Maps to the AccountingRejectionType table under the Declaration owner, with no concurrency
      // column. The clear before adding leaves exactly the three same-named column mappings.
      var tm = new RdbTableMappingInfo(this) { SourceOwnerName = "Declaration", SourceTableName = "AccountingRejectionType", ConcurrencyColumnName = "" };
      var cm = tm.TableMapping.ColumnMappings;
      cm.Clear();
      cm.Add("AccountingRejectionTypeID", "AccountingRejectionTypeID");
      cm.Add("Code", "Code");
      cm.Add("Description", "Description");
      return tm;
    }

    /// <summary>
    /// The base initialisation runs first, then each caption is set equal to its column name.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      AccountingRejectionTypeIDColumn.Caption = "AccountingRejectionTypeID";
      CodeColumn.Caption = "Code";
      DescriptionColumn.Caption = "Description";
    }
  }
}
