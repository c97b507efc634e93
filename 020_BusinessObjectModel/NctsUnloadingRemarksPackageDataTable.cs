using System;
using System.Runtime.Serialization;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Represents a table of data belonging to the 'Ncts.NctsUnloadingRemarksPackage' database table/view
  /// </summary>
  [Serializable()]
  [BindingBrowsableAttribute(false)]
  public class NctsUnloadingRemarksPackageDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    private DataColumn mNctsUnloadingRemarksPackageIDColumn;
    private DataColumn mNctsUnloadingRemarksItemIDColumn;
    private DataColumn mPackageKindIDColumn;
    private DataColumn mNumberOfPackagesColumn;
    private DataColumn mMarksColumn;
    
    /// <summary>
    /// Initializes a new instance of the  <see cref="NctsUnloadingRemarksPackageDataTable"/> class.
    /// <para>
    /// Entity developers usually create a new <see cref="NctsUnloadingRemarksPackageDataRow"/> by using an EntityManager 'Create' method.
    /// Once the created EntityRow is added to an EntityManager, the underlying DataRow can be added to the  
    /// NctsUnloadingRemarksPackageDataTable instance using the AddRow method.
    /// </para>
    /// </summary>
    public NctsUnloadingRemarksPackageDataTable () : base () {
    }

    /// <summary>
    /// Initializes a new instance of the  CYRETIX.Sequoia.BusinessObjectModel.NctsUnloadingRemarksPackageDataTable class using the specified parameter(s).
    /// <para>
    /// This constructor is usually invoked by an EntityManager that is in the process of creating a new copy 
    /// of an existing DataTable.
    /// Entity developers usually create a new <see cref="NctsUnloadingRemarksPackageDataRow"/> by using an EntityManager 'Create' method.
    /// Once the created EntityRow is added to an EntityManager, the underlying DataRow can be added to the  
    /// NctsUnloadingRemarksPackageDataTable instance using the AddRow method.
    /// </para>
    /// </summary>
    /// <param name="pInfo">A SerializationInfo describing the context of this serialized entity.</param>
    /// <param name="pContext">A SerializationContext object encapsulating how this entity is serialized.</param>
    protected NctsUnloadingRemarksPackageDataTable (SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext) {
    }

    /// <summary>
    /// Creates a new instance of NctsUnloadingRemarksPackage using the specified parameter(s) and initialized any default values
    /// </summary>
    /// <param name="pRowBuilder">Uses the 'DataRowBuilder' class instance to build the new NctsUnloadingRemarksPackage.</param>
    /// <returns>A new NctsUnloadingRemarksPackage Instance</returns>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new NctsUnloadingRemarksPackage(pRowBuilder);
    }

    /// <summary>
    /// Gets the CLR type that this <see cref="NctsUnloadingRemarksPackageDataTable">table</see> is filled with.
    /// </summary>
    /// <returns>The type of the rows this data table can contain</returns>
    protected override Type GetRowType() {
      return typeof(NctsUnloadingRemarksPackage);
    }

    /// <summary>
    /// The data source key name that this data table will be retrieved from by default
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default";}
    }

    /// <summary>
    /// Gets a reference to the 'NctsUnloadingRemarksPackageID' Data Column, initializing it on first use
    /// </summary>
    public DataColumn NctsUnloadingRemarksPackageIDColumn {
      get {
        return mNctsUnloadingRemarksPackageIDColumn != null ? this.mNctsUnloadingRemarksPackageIDColumn : (this.mNctsUnloadingRemarksPackageIDColumn = base.GetColumn("NctsUnloadingRemarksPackageID", true));            
      }
    }
    /// <summary>
    /// Gets a reference to the 'NctsUnloadingRemarksItemID' Data Column, initializing it on first use
    /// </summary>
    public DataColumn NctsUnloadingRemarksItemIDColumn {
      get {
        return mNctsUnloadingRemarksItemIDColumn != null ? this.mNctsUnloadingRemarksItemIDColumn : (this.mNctsUnloadingRemarksItemIDColumn = base.GetColumn("NctsUnloadingRemarksItemID", true));            
      }
    }
    /// <summary>
    /// Gets a reference to the 'PackageKindID' Data Column, initializing it on first use
    /// </summary>
    public DataColumn PackageKindIDColumn {
      get {
        return mPackageKindIDColumn != null ? this.mPackageKindIDColumn : (this.mPackageKindIDColumn = base.GetColumn("PackageKindID", true));            
      }
    }
    /// <summary>
    /// Gets a reference to the 'NumberOfPackages' Data Column, initializing it on first use
    /// </summary>
    public DataColumn NumberOfPackagesColumn {
      get {
        return mNumberOfPackagesColumn != null ? this.mNumberOfPackagesColumn : (this.mNumberOfPackagesColumn = base.GetColumn("NumberOfPackages", true));            
      }
    }
    /// <summary>
    /// Gets a reference to the 'Marks' Data Column, initializing it on first use
    /// </summary>
    public DataColumn MarksColumn {
      get {
        return mMarksColumn != null ? this.mMarksColumn : (this.mMarksColumn = base.GetColumn("Marks", true));            
      }
    }

    #region DataMapping

    /// <summary>
    /// Creates a TableMappingInfo that stores the mappings 
    /// required by the RdbDataAdapter to go from datasource to DataTable representation
    /// </summary>
    /// <returns>A TableMappingInfo that stores the Mappings required to fill this table</returns>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo _TableMappingInfo = new RdbTableMappingInfo(this) {
        SourceOwnerName = "Ncts",
        SourceTableName = "NctsUnloadingRemarksPackage",
      };
      _TableMappingInfo.ConcurrencyColumnName = "";
      _TableMappingInfo.SourceColumnNames = "*";

      System.Data.Common.DataColumnMappingCollection columnMappings = _TableMappingInfo.TableMapping.ColumnMappings;
       
      columnMappings.Clear();   
         
      columnMappings.Add("NctsUnloadingRemarksPackageID", @"NctsUnloadingRemarksPackageID");
      columnMappings.Add("NctsUnloadingRemarksItemID", @"NctsUnloadingRemarksItemID");
      columnMappings.Add("PackageKindID", @"PackageKindID");
      columnMappings.Add("NumberOfPackages", @"NumberOfPackages");
      columnMappings.Add("Marks", @"Marks");
      return _TableMappingInfo;
    }

    /// <summary>
    /// The injection-point for all user-defined UpdateTableMappingInfo in the NctsUnloadingRemarksPackageDataTable.TableMappingInfo
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }


    #endregion

    /// <summary>
    /// Initializes the captions for the DataColumns 
    /// </summary>
    public override void InitColumnProperties()
    {
      base.InitColumnProperties();
      NctsUnloadingRemarksPackageIDColumn.Caption = "NctsUnloadingRemarksPackageID";
      NctsUnloadingRemarksItemIDColumn.Caption = "NctsUnloadingRemarksItemID";
      PackageKindIDColumn.Caption = "PackageKindID";
      NumberOfPackagesColumn.Caption = "NumberOfPackages";
      MarksColumn.Caption = "Marks";
    }
  }
}
