/*
 * Binds the System.ContrlErrorCode source table to a typed DataTable with the columns
 * ContrlErrorCodeID, ErrorCode and ErrorText, and to a sealed row type built by that table. The
 * table creates its rows through NewRowFromBuilder and finds each column by name on first use,
 * caching it in a field. It declares its source mapping in CreateTableMappingInfo, and
 * InitColumnProperties then sets a caption on each column.
 */
#region

using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public sealed class ContrlErrorCode : ContrlErrorCodeDataRow {

    /// <summary>
    /// The parameterless constructor chains with a null builder and is private, so it cannot be
    /// called from outside the class.
    /// </summary>
    private ContrlErrorCode() : this(null) {}

    public ContrlErrorCode(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    } 

  }

  [Serializable]
  [BindingBrowsable(false)]
  public class ContrlErrorCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable{
    private DataColumn mContrlErrorCodeIDColumn;
    private DataColumn mErrorCodeColumn;
    private DataColumn mErrorTextColumn;

    public ContrlErrorCodeDataTable() : base() {}

    protected ContrlErrorCodeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext){ }

    /// <summary>
    /// Makes each row this table builds a ContrlErrorCode, matching the type reported by
    /// GetRowType.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ContrlErrorCode(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof (ContrlErrorCode);
    }

    public override string DataSourceKeyName => "default";

    /// <summary>
    /// Looked up by name on first access and kept in the field; later calls return the cached
    /// column. The second GetColumn argument is true for all three columns.
    /// </summary>
    public DataColumn ContrlErrorCodeIDColumn {
      get {
        if (mContrlErrorCodeIDColumn != null)
          return mContrlErrorCodeIDColumn;
        mContrlErrorCodeIDColumn = GetColumn("ContrlErrorCodeID", true);
        return mContrlErrorCodeIDColumn;
      }
    }

    public DataColumn ErrorCodeColumn {
      get {
        if (mErrorCodeColumn != null)
          return mErrorCodeColumn;
        mErrorCodeColumn = GetColumn("ErrorCode", true);
        return mErrorCodeColumn;
      }
    }

    public DataColumn ErrorTextColumn {
      get {
        if (mErrorTextColumn != null)
          return mErrorTextColumn;
        mErrorTextColumn = GetColumn("ErrorText", true);
        return mErrorTextColumn;
      }
    }

    /// <summary>
    /// The existing column mappings are cleared before the three entries are added, so each source
    /// column maps to a column of the same name; SourceColumnNames is set to *.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var lTableMapping = new RdbTableMappingInfo(this);
      lTableMapping.SourceOwnerName = @"System";
      lTableMapping.SourceTableName = @"ContrlErrorCode";
      lTableMapping.ConcurrencyColumnName = @"";
      lTableMapping.SourceColumnNames = "*";

      var lDataColumnMappingCollection = lTableMapping.TableMapping.ColumnMappings;
      lDataColumnMappingCollection.Clear();
      lDataColumnMappingCollection.Add("ContrlErrorCodeID", @"ContrlErrorCodeID");
      lDataColumnMappingCollection.Add("ErrorCode", @"ErrorCode");
      lDataColumnMappingCollection.Add("ErrorText", @"ErrorText");
      return lTableMapping;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Base initialisation runs first. The captions are then set through the column accessors,
    /// which also fills each accessor's cached field.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();

      ContrlErrorCodeIDColumn.Caption = "ContrlErrorCodeID";
      ErrorCodeColumn.Caption = "ErrorCode";
      ErrorTextColumn.Caption = "ErrorText";
    }
  }
}
