using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.BusinessObjectModel { 
  /// <summary>
  /// A typed <see cref="EntityTable" /> that contains <see cref="ProcedureType" /> entities.
  /// </summary>
  /// <remarks>
  /// This class has a set of rows of type <see cref="ProcedureType" /> which can be accesed by
  /// enumerating the <see cref="ProcedureTypeDataTable.Rows" /> collection.
  /// <para>Retrieve entities by invoking one of the <see cref="ProcedureTypeDataTable" /> fill and/or get methods.
  /// Invoke one of the fills to query the underlying data source and fill this table with those entities.  Use a get method
  /// to preferentially retrieve entities from this table if they exist, and automatically go to the data source if they
  /// don't exist in this table.</para>
  /// </remarks>
  [Serializable()]
  [BindingBrowsable(false)]
  public class ProcedureTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    #region Construction
    /// <summary>
    /// Creates a <see cref="ProcedureTypeDataTable"/> object which manages <see cref="ProcedureType "/> objects.
    /// </summary>
    public ProcedureTypeDataTable() : base() { }
    /// <summary>
    /// Deserialization constructor.
    /// </summary>
    /// <param name="pInfo">The serialization info.</param>
    /// <param name="pContext">Streaming context.</param>
    protected ProcedureTypeDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

    /// <summary>
    /// Create an entity of type ProcedureTypeDataRow from a DataRowBuilder
    /// </summary>
    /// <param name="pRowBuilder"></param>
    /// <returns> A new ProcedureTypeDataRow </returns>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ProcedureType(pRowBuilder);
    }

    /// <summary>
    /// Returns the ProcedureType type.
    /// </summary>
    /// <returns> ProcedureType </returns>
    protected override Type GetRowType() { return typeof(ProcedureType); }
    #endregion

    #region Table Mapping
    /// <summary>
    ///  DataSourceKeyName is the key for TableMappingInfo in the PersistenceManager's DataSource
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }
    #endregion

    #region Columns
    /// <summary>
    /// Gets the column which contains the ProcedureType ids.
    /// </summary>
    public DataColumn ProcedureTypeIDColumn {
      get { if (mProcedureTypeIDColumn == null) { mProcedureTypeIDColumn = GetColumn("ProcedureTypeID", true); } return mProcedureTypeIDColumn; }
    }
    /// <summary>
    /// Gets the column which contains the Description data.
    /// </summary>
    public DataColumn DescriptionColumn {
      get { if (mDescriptionColumn == null) { mDescriptionColumn = GetColumn("Description", true); } return mDescriptionColumn; }
    }
    DataColumn mProcedureTypeIDColumn;
    DataColumn mDescriptionColumn;
    #endregion
    #region TableMappingInfo
    /// <summary>
    /// Creates the EntityTableInfo meta 
    /// </summary>
    /// <returns> EntityTableInfo </returns>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.ConcurrencyColumnName = ""; // optional - specifying a time stamp column or ROWVERSION column will aid concurrency checks if the DataProvider supports it
      {
        info.SourceOwnerName = "Ncts";
        info.SourceTableName = "ProcedureType";
      }
      info.SourceColumnNames = "*";
      {
        DataColumnMappingCollection mapping = info.TableMapping.ColumnMappings;
        mapping.Clear();
        mapping.Add("ProcedureTypeID", "ProcedureTypeID");
        mapping.Add("Description", "Description");
      }
      return info;
    }
    /// <summary>
    /// Updates the EntityTableInfo Mapping
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    /// <summary>
    /// Set initial values for certain properties/metadata of new entity columns
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      ProcedureTypeIDColumn.Caption = "ProcedureTypeID";
      DescriptionColumn.Caption = "Description";
    }
    #endregion
  }

}
