namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Runtime.Serialization;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Persistence;
  using FensaFen.Util;

  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class NctsPartyTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    private DataColumn mNctsPartyTypeIDColumn;
    private DataColumn mNameColumn;

    /// <summary>
    /// Initializes a new instance of the NctsPartyTypeDataTable class.
    /// </summary>
    public NctsPartyTypeDataTable() : base(){
    }

    /// <summary>
    /// Initializes a new instance of the NctsPartyTypeDataTable class
    /// </summary>
    /// <remarks>Used during .NET serialization.</remarks>
    /// <param name="pInfo">SerializationInfo</param>
    /// <param name="pContext">StreamingContext</param>
    protected NctsPartyTypeDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext){
    }

    /// <summary>
    /// Creates a new DataRow for this NctsPartyTypeDataTable.
    /// </summary>
    /// <param name="pRowBuilder">A <see cref="DataRowBuilder" /> object for instructing creation of the DataRow.</param>
    /// <returns>A <see cref="DataRow" /> object.</returns>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new NctsPartyType(pRowBuilder);
    }

    /// <summary>
    /// Returns the type of DataRow represented by this NctsPartyTypeDataTable.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(NctsPartyType);
    }

    /// <summary>
    /// Gets the data source key used by this table. 
    /// </summary>
    public override string DataSourceKeyName {
        get {
            return "default";
        }
    }

    /// <summary>
    /// Gets the DataColumn object that represents the NctsPartyTypeID column of the NctsPartyTypeDataTable.
    /// </summary>
    public DataColumn NctsPartyTypeIDColumn {
      get { 
        if ((this.mNctsPartyTypeIDColumn != null)) {
          return this.mNctsPartyTypeIDColumn;
        }
        this.mNctsPartyTypeIDColumn = this.GetColumn("NctsPartyTypeID", true);
        return this.mNctsPartyTypeIDColumn;
      }
    }

    /// <summary>
    /// Gets the DataColumn object that represents the Name column of the NctsPartyTypeDataTable.
    /// </summary>
    public DataColumn NameColumn {
      get { 
        if ((this.mNameColumn != null)) {
          return this.mNameColumn;
        }
        this.mNameColumn = this.GetColumn("Name", true);
        return this.mNameColumn;
      }
    }

    /// <summary>
    /// Create a new TableMappingInfo for this table.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info= new RdbTableMappingInfo(this) {SourceOwnerName="Ncts", SourceTableName="NctsPartyType" };
      info.ConcurrencyColumnName = "";   // no concurrency column
      //----------------- From Source -----------------
      info.SourceColumnNames="*"; // Retrieve All columns
      System.Data.Common.DataColumnMappingCollection map = info.TableMapping.ColumnMappings;
      map.Clear();
      map.Add("NctsPartyTypeID", "NctsPartyTypeID");
      map.Add("Name", "Name");
      return info;
    }

    /// <summary>
    /// Update an existing TableMappingInfo for this table.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      } 

    /// <summary>
    /// Set the base caption properties, override if want to set to something else.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.NctsPartyTypeIDColumn.Caption = "NctsPartyTypeID";      this.NameColumn.Caption = "Name";    }
  }
}
