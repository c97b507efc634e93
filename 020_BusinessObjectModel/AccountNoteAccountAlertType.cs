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

  /// <summary>A row of data in the AccountNoteAccountAlertType table.</summary>
  [Serializable]
  public sealed class AccountNoteAccountAlertType : AccountNoteAccountAlertTypeDataRow {
    /// <summary>
    /// The private constructor hands a null builder to the builder constructor.
    /// </summary>
    private AccountNoteAccountAlertType() : this(null) { }
    public AccountNoteAccountAlertType(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of <see cref="AccountNoteAccountAlertType"/> entities.</summary>
  [Serializable, BindingBrowsable(false)]
  public class AccountNoteAccountAlertTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Cached columns, each filled by its property below on first use.
    /// </summary>
    private DataColumn mAccountNoteAccountAlertTypeIDColumn;
    private DataColumn mAccountNoteIDColumn;
    private DataColumn mAccountNoteAlertTypeIDColumn;

    public AccountNoteAccountAlertTypeDataTable() { }
    protected AccountNoteAccountAlertTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Makes the table build AccountNoteAccountAlertType rows, the link entity tying an account
    /// note to an alert type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new AccountNoteAccountAlertType(pRowBuilder); }
    protected override Type GetRowType() { return typeof(AccountNoteAccountAlertType); }
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// The first call looks the column up by name and stores it; later calls return the stored
    /// column.
    /// </summary>
    public DataColumn AccountNoteAccountAlertTypeIDColumn { get { return mAccountNoteAccountAlertTypeIDColumn ?? (mAccountNoteAccountAlertTypeIDColumn = GetColumn("AccountNoteAccountAlertTypeID", true)); } }
    public DataColumn AccountNoteIDColumn { get { return mAccountNoteIDColumn ?? (mAccountNoteIDColumn = GetColumn("AccountNoteID", true)); } }
    public DataColumn AccountNoteAlertTypeIDColumn { get { return mAccountNoteAlertTypeIDColumn ?? (mAccountNoteAlertTypeIDColumn = GetColumn("AccountNoteAlertTypeID", true)); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      // Maps the table to AccountNoteAccountAlertType under the Crm owner, with an empty
      // concurrency column name.
      var tm = new RdbTableMappingInfo(this) { SourceOwnerName = "Crm", SourceTableName = "AccountNoteAccountAlertType", ConcurrencyColumnName = "" };
      var cm = tm.TableMapping.ColumnMappings;
      // The existing mappings are cleared, so only the three columns added next are mapped, each
      // to a source column of the same name.
      cm.Clear();
      cm.Add("AccountNoteAccountAlertTypeID", "AccountNoteAccountAlertTypeID");
      cm.Add("AccountNoteID", "AccountNoteID");
      cm.Add("AccountNoteAlertTypeID", "AccountNoteAlertTypeID");
      return tm;
    }

    /// <summary>
    /// The base's own initialisation runs first, then each caption is set equal to its column name.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      AccountNoteAccountAlertTypeIDColumn.Caption = "AccountNoteAccountAlertTypeID";
      AccountNoteIDColumn.Caption = "AccountNoteID";
      AccountNoteAlertTypeIDColumn.Caption = "AccountNoteAlertTypeID";
    }
  }
}
