/*
 * Typed DataTable for Representation rows, mapped onto the Representation table under the
 * Declaration owner in the default data source. It builds every row as a Representation and
 * exposes the four columns through lazily cached properties, which RepresentationDataRow reads
 * through. It also sets the column captions during initialisation. Unlike ProcedureTypeDataTable,
 * it derives from EntityTable directly.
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
  public class RepresentationDataTable : EntityTable, FensaFen.Persistence.Rdb.IRdbTable {

    /// <summary>
    /// Column caches; each stays null until its property is first read, then keeps the looked-up
    /// column, since nothing here resets it.
    /// </summary>
    private System.Data.DataColumn mRepresentationIDColumn;
    private System.Data.DataColumn mValueColumn;
    private System.Data.DataColumn mDescriptionColumn;
    private System.Data.DataColumn mRowVersionColumn;

    public RepresentationDataTable() : base() {
    }

    protected RepresentationDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
    }

    #region Abstract Implementation *************************

    protected override System.Data.DataRow NewRowFromBuilder

 (System.Data.DataRowBuilder builder)
 
 {
      // Row factory called by the DataTable; the row's TypedTable property casts back to this
      // class, so the two types must stay paired.
      return new Representation(builder);
    }

    protected override System.Type GetRowType

 ()
 
 {
      return typeof(Representation);
    }

    // DataSourceKeyName defines the default DataSource for this table  
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    public System.Data.DataColumn RepresentationIDColumn {
      get {
        if (mRepresentationIDColumn != null)
          return mRepresentationIDColumn;

        // Looked up by name once; the same name appears in the column mapping below and must stay
        // in step with it.
        mRepresentationIDColumn = base.GetColumn("RepresentationID", true);
        return mRepresentationIDColumn;
      }
    } 

    public System.Data.DataColumn ValueColumn {
      get {
        if (mValueColumn != null)
          return mValueColumn;

        mValueColumn = base.GetColumn("Value", true);
        return mValueColumn;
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

    public System.Data.DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null)
          return mRowVersionColumn;

        mRowVersionColumn = base.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    #endregion

    protected override TableMappingInfo CreateTableMappingInfo

 ()
 
 {
      var vTableMappingInfo = new RdbTableMappingInfo(this) {
        SourceOwnerName = "Declaration"
        , SourceTableName = "Representation" 
        }; 

      vTableMappingInfo.ConcurrencyColumnName = "";
      vTableMappingInfo.SourceColumnNames = "*"; 
      var vMappings = vTableMappingInfo.TableMapping.ColumnMappings; 
      
      // Clearing drops any mappings already present, so exactly these four same-name mappings
      // apply, RowVersion included.
      vMappings.Clear(); 
      vMappings.Add("RepresentationID", "RepresentationID"); 
      vMappings.Add("Value", "Value"); 
      vMappings.Add("Description", "Description"); 
      vMappings.Add("RowVersion", "RowVersion"); 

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
      // Base setup runs before the captions are set, and reading each column property here also
      // populates its cache.
      base.InitColumnProperties();

      RepresentationIDColumn.Caption = "RepresentationID";

      ValueColumn.Caption = "Value";

      DescriptionColumn.Caption = "Description";

      RowVersionColumn.Caption = "RowVersion";

    }
    #endregion
  }
}
