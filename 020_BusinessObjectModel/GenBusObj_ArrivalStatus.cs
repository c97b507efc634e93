using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// <para> Represents a row of data in the 'ArrivalStatus' table. </para> 
  /// </summary>
  [Serializable]
  public sealed class ArrivalStatus : ArrivalStatusDataRow {

    private ArrivalStatus() : this(null) {}

    public ArrivalStatus(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
  }
}

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// <para> Represents the strongly named DataTable class for the 'ArrivalStatus' table. </para> 
  /// </summary>
  [Serializable, BindingBrowsable(false)]
  public class ArrivalStatusDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
  
    private System.Data.DataColumn mArrivalStatusIDColumn;
    private System.Data.DataColumn mDescriptionColumn;

    #region Class Constructors

    /// <summary>
    /// <para>Initializes a new instance of the <see cref="ArrivalStatusDataTable"/> class. </para>
    /// </summary>
    public ArrivalStatusDataTable() {
    }

    /// <summary>
    /// <para> Initializes a new instance of the <see cref="ArrivalStatusDataTable" /> class with the specified <see cref="SerializationInfo" /> and <see cref="StreamingContext" />.
    /// </para>
    /// </summary>
    /// <param name="pInfo">The <see cref="SerializationInfo"/> object containing the information required to serialize the <see cref="ArrivalStatusDataTable"/>.</param>
    /// <param name="pContext">The <see cref="StreamingContext"/> structure containing the source and destination of the serialized stream associated with the <see cref="ArrivalStatusDataTable"/>.</param>
    protected ArrivalStatusDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

    #endregion
    
    #region Class Public Methods
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new ArrivalStatus(pRowBuilder);
    }
    
    protected override System.Type GetRowType() {
      return typeof(ArrivalStatus);
    }

    public override string DataSourceKeyName {
      get { return "default";}
    }
    public System.Data.DataColumn ArrivalStatusIDColumn {
      get {
        if (this.mArrivalStatusIDColumn != null) {
          return this.mArrivalStatusIDColumn;
        }
        this.mArrivalStatusIDColumn = base.GetColumn("ArrivalStatusID", true);
        return this.mArrivalStatusIDColumn;
      }
    }

    public System.Data.DataColumn DescriptionColumn {
      get {
        if (this.mDescriptionColumn != null) {
          return this.mDescriptionColumn;
        }
        this.mDescriptionColumn = base.GetColumn("Description", true);
        return this.mDescriptionColumn;
      }
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo result = new RdbTableMappingInfo(this);
      result.SourceOwnerName = "Ncts";
      result.SourceTableName = "ArrivalStatus";
      result.ConcurrencyColumnName = "";
      result.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = result.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("ArrivalStatusID", "ArrivalStatusID");
      columnMappings.Add("Description", "Description");
      return result;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.ArrivalStatusIDColumn.Caption = "ArrivalStatusID";
      this.DescriptionColumn.Caption = "Description";
    }

    #endregion
  }
}
