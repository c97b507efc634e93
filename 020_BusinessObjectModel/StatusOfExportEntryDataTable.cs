/*
 * Describes the schema behind StatusOfExportEntry rows: NewRowFromBuilder and GetRowType make
 * every row this table creates a StatusOfExportEntry, whose properties reach their columns through
 * the cached accessors here. CreateTableMappingInfo binds the table to the source table
 * StatusOfExportEntry under owner Declaration and maps three columns by identical names.
 * InitColumnProperties runs the base initialisation and then sets each column's caption. The
 * column fields start null and are filled on first access.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Runtime.Serialization;
  using System.Data;
  using System.Data.Common;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Provides a description of the schema for the StatusOfExportEntry related entities. Also provides
  /// static methods for creating new entities and accessing column metadata.
  /// </summary>

  [Serializable()]
  [BindingBrowsable(false)]
  public class StatusOfExportEntryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
  // private members

    private DataColumn mStatusOfExportEntryIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;

    /// <include file='DocComments.xml' path='Comments/Constructors/Constructor1/*'/>
    public StatusOfExportEntryDataTable()  {
    }

    // Serialization Constructor 
    /// <include file='DocComments.xml' path='Comments/Constructors/Constructor3/*'/>
    protected StatusOfExportEntryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    /// <include file='DocComments.xml' path='Comments/NewRowFromBuilder/*'/> 
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)  {
      // Returning the concrete entity lets code that receives a DataRow from this table cast it to
      // StatusOfExportEntry.
      return new StatusOfExportEntry(pRowBuilder);
    }

    /// <include file='DocComments.xml' path='Comments/GetRowType/*'/> 
    protected override Type GetRowType()  {
      // Must name the same type that NewRowFromBuilder constructs.
      return typeof(StatusOfExportEntry);
    }

    /// <include file='DocComments.xml' path='Comments/DataSourceKeyName/*'/> 
    public override string DataSourceKeyName {
        get { return "default"; }
    }
    #region Column Accessors

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/StatusOfExportEntryIDColumn/*'/> 
    public DataColumn StatusOfExportEntryIDColumn {
      get {
        // On first use the column is looked up by name through GetColumn, and later calls return
        // the stored reference. The name here matches the one mapped in CreateTableMappingInfo.
        if (mStatusOfExportEntryIDColumn != null) return mStatusOfExportEntryIDColumn;
        mStatusOfExportEntryIDColumn = GetColumn("StatusOfExportEntryID", true);
        return mStatusOfExportEntryIDColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/CodeColumn/*'/> 
    public DataColumn CodeColumn {
      get {
        // Same lazy caching as StatusOfExportEntryIDColumn.
        if (mCodeColumn != null) return mCodeColumn;
        mCodeColumn = GetColumn("Code", true);
        return mCodeColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/DescriptionColumn/*'/> 
    public DataColumn DescriptionColumn {
      get {
        // Same lazy caching as StatusOfExportEntryIDColumn.
        if (mDescriptionColumn != null) return mDescriptionColumn;
        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }
    #endregion
  
    #region RDB-related region 
    
    /// <include file='DocComments.xml' path='Comments/Table/CreateTableMappingInfo/*'/> 
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this) {
        SourceOwnerName="Declaration", 
        SourceTableName= "StatusOfExportEntry"
      };
      // No concurrency column is named, and the entity defines no RowVersion column that could
      // serve as one.
      info.ConcurrencyColumnName="";
      info.SourceColumnNames="*";
      DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
      // Clearing first leaves only the three mappings added below, each linking a source column to
      // the data column of the same name.
      mappings.Clear();
      mappings.Add("StatusOfExportEntryID", "StatusOfExportEntryID");
      mappings.Add("Code", "Code");
      mappings.Add("Description", "Description");
      return info;
    }

    /// <include file='DocComments.xml' path='Comments/Table/UpdateTableMappingInfo/*'/> 
    protected override void UpdateTableMappingInfo()  {
      base.UpdateTableMappingInfo();
      // May override default mappings in here
    }
    #endregion
    
    #region InitColumnProperties
    /// <summary>
    ///  Initializes the captions and expression columns.
    /// </summary>
    public override void InitColumnProperties() {
      // The base initialisation runs first. The caption assignments below go through the
      // accessors, so all three columns are cached after this call.
      base.InitColumnProperties();
      
      StatusOfExportEntryIDColumn.Caption = @"StatusOfExportEntryID";
      CodeColumn.Caption = @"Code";
      DescriptionColumn.Caption = @"Description";
    }


    #endregion
  
  }


}
