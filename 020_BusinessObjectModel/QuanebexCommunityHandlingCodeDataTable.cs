using System;
using System.Data;
using System.Security.Permissions;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.SqlTypes;
using FensaFen.Rdb;
using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
namespace CYRETIX.Sequoia.BusinessObjectModel {
/// <summary>
/// DataTable class for the QuanebexCommunityHandlingCode table.
/// </summary>
[Serializable()]
[BindingBrowsable(false)]
public class QuanebexCommunityHandlingCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
  private DataColumn mQuanebexCommunityHandlingCodeIDColumn;
  private DataColumn mErtsInventoryIDColumn;
  private DataColumn mCommunityHandlingCodeColumn;
    #region constructors

  /// <summary>
  /// Constructs a <see cref="QuanebexCommunityHandlingCodeDataTable">QuanebexCommunityHandlingCodeDataTable</see>.
  /// PersistenceManager.CreateTable should be called instead 
  /// of calling the constructor of this class directly, allowing the
  /// PersistenceManager to set the factory method used for subsequent constructions.
  /// </summary>
  public QuanebexCommunityHandlingCodeDataTable() : base() {
  }

  /// <summary>
  /// Constructs a <see cref="QuanebexCommunityHandlingCodeDataTable">QuanebexCommunityHandlingCodeDataTable</see>.
  /// Used for serialization.
  /// </summary>
  protected QuanebexCommunityHandlingCodeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
  }
  #endregion //constructors

  #region implementation

    /// <summary>
    /// Constructs DataRow instances used by this DataTable.  Should not call this directly.
    /// </summary>
  protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
    return new QuanebexCommunityHandlingCode(pRowBuilder);
  }

    /// <summary>
    /// Returns the Type of DataRow instances constructed for this DataTable.
    /// </summary>
  protected override Type GetRowType() {
    return typeof(QuanebexCommunityHandlingCode);
  }

  /// <summary>
  /// The <see cref="IPersistenceManager.DataSourceKey"/> from which this object was fetched from and to which it will be saved.
  /// </summary>
  public override string DataSourceKeyName { get { return "default"; } }

  /// <summary>
  /// Returns the DataColumn corresponding to the QuanebexCommunityHandlingCodeID property.
  /// </summary>
  public DataColumn QuanebexCommunityHandlingCodeIDColumn {get {
    if (mQuanebexCommunityHandlingCodeIDColumn != null) return mQuanebexCommunityHandlingCodeIDColumn;
    mQuanebexCommunityHandlingCodeIDColumn = this.GetColumn("QuanebexCommunityHandlingCodeID", true);
    return mQuanebexCommunityHandlingCodeIDColumn;
  }}

  /// <summary>
  /// Returns the DataColumn corresponding to the ErtsInventoryID property.
  /// </summary>
  public DataColumn ErtsInventoryIDColumn {get {
    if (mErtsInventoryIDColumn != null) return mErtsInventoryIDColumn;
    mErtsInventoryIDColumn = this.GetColumn("ErtsInventoryID", true);
    return mErtsInventoryIDColumn;
  }}

  /// <summary>
  /// Returns the DataColumn corresponding to the CommunityHandlingCode property.
  /// </summary>
  public DataColumn CommunityHandlingCodeColumn {get {
    if (mCommunityHandlingCodeColumn != null) return mCommunityHandlingCodeColumn;
    mCommunityHandlingCodeColumn = this.GetColumn("CommunityHandlingCode", true);
    return mCommunityHandlingCodeColumn;
  }}
  #region TableMapping

  /// <summary>
  /// Called by the constructor.  Returns an Rdb specific instance of <see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo">RdbTableMappingInfo</see>
  /// with no concurrency column.
  /// </summary>
  protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() { 
    RdbTableMappingInfo localTableMapping = new RdbTableMappingInfo(this) { 
      SourceOwnerName = "Ccsuk",
      SourceTableName = "QuanebexCommunityHandlingCode",
      ConcurrencyColumnName = string.Empty};
    localTableMapping.SourceColumnNames = "*";
    localTableMapping.TableMapping.ColumnMappings.Clear();
    localTableMapping.TableMapping.ColumnMappings.Add("QuanebexCommunityHandlingCodeID", "QuanebexCommunityHandlingCodeID");
    localTableMapping.TableMapping.ColumnMappings.Add("ErtsInventoryID", "ErtsInventoryID");
    localTableMapping.TableMapping.ColumnMappings.Add("CommunityHandlingCode", "CommunityHandlingCode");
    return localTableMapping;
  }

  /// <summary>
  /// Called after the TableMapping is created (retrieved by the TableMappingInfo property) and should be
  /// used to perform additional configuration such as whether a column should be read only (generated columns),
  /// whether a column is a foreign key column, etc.
  /// </summary>
  protected override void UpdateTableMappingInfo() { 
    base.UpdateTableMappingInfo();
  }

  /// <summary>
  /// Performs additional configuration that cannot be accessed until after the TableMappingInfo is complete.
  /// </summary>
  public override void InitColumnProperties() { 
    base.InitColumnProperties();
    this.QuanebexCommunityHandlingCodeIDColumn.Caption = "QuanebexCommunityHandlingCodeID";
    this.ErtsInventoryIDColumn.Caption = "ErtsInventoryID";
    this.CommunityHandlingCodeColumn.Caption = "CommunityHandlingCode";
  }
  #endregion //TableMapping
  #endregion //implementation
  #region IRdbTable Implementation
  #endregion

}
}
