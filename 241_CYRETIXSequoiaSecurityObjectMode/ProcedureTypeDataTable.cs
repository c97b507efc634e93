/*
 * Typed DataTable for ProcedureType rows. It creates every row as a ProcedureType, exposes its two
 * columns through lazily cached properties, and maps them one-to-one onto the ProcedureType table
 * under the Ncts owner in the default data source. The row class reads its columns through these
 * properties. Renaming a column therefore has to be matched in GetColumn, the mapping and the row
 * class.
 */
using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;

using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  [Serializable]
  [BindingBrowsable(false)]
  public class ProcedureTypeDataTable : CyretixBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {

    private System.Data.DataColumn mProcedureTypeIDColumn;
    private System.Data.DataColumn mDescriptionColumn;

    public ProcedureTypeDataTable() : base() {
    }

    protected ProcedureTypeDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
    }

    #region Abstract Implementation *************************

    protected override System.Data.DataRow NewRowFromBuilder

 (System.Data.DataRowBuilder builder)
 
 {
      // Every row the table builds is a ProcedureType, which the ProcedureType casts in the row's
      // static lookups rely on.
      return new ProcedureType(builder);
    }

    protected override System.Type GetRowType
 ()
 
 {
      return typeof(ProcedureType);
    }

    // DataSourceKeyName defines the default DataSource for this table  
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    public System.Data.DataColumn ProcedureTypeIDColumn {
      get {
        if (mProcedureTypeIDColumn != null)
          return mProcedureTypeIDColumn;

        // Resolved by name on first use and cached, so later calls return the cached column
        // without a new lookup.
        mProcedureTypeIDColumn = base.GetColumn("ProcedureTypeID", true);
        return mProcedureTypeIDColumn;
      }
    } 

    public System.Data.DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null)
          return mDescriptionColumn;

        mDescriptionColumn = base.GetColumn("Description", true);
        return mDescriptionColumn;
      }
    } 
    #endregion

    protected override TableMappingInfo CreateTableMappingInfo

 ()
 
 {
      var vTableMappingInfo = new RdbTableMappingInfo(this) {
        SourceOwnerName = "Ncts"
        , SourceTableName = "ProcedureType" 
        }; 

      vTableMappingInfo.ConcurrencyColumnName = "";
      vTableMappingInfo.SourceColumnNames = "*"; 
      var vMappings = vTableMappingInfo.TableMapping.ColumnMappings; 
      
      // Cleared first so that exactly the two listed mappings remain, each linking a column to the
      // source column of the same name.
      vMappings.Clear(); 
      vMappings.Add("ProcedureTypeID", "ProcedureTypeID"); 
      vMappings.Add("Description", "Description"); 

      return vTableMappingInfo;
    } 

    protected override void UpdateTableMappingInfo

 ()
 
 {
      base.UpdateTableMappingInfo();
    }


    #region InitColumnProperties *************************

    public override void InitColumnProperties

 ()
 
 {
      // Base initialisation runs first; reading the column properties here also fills their
      // caches.
      base.InitColumnProperties();

      ProcedureTypeIDColumn.Caption = "ProcedureTypeID";

      DescriptionColumn.Caption = "Description";

    }
    #endregion
  }
}
