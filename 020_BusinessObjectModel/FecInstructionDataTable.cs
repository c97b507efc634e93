using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  // ***********************************************************************
  // Entity: FecInstruction
  // ***********************************************************************
  /// <summary>
  /// FecInstruction (FecInstruction) wraps the 'Declaration.FecInstruction' table.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class FecInstructionDataTable : CYRETIXBusinessObjectDataTable, IRdbTable  {
    
    #region Constructors
    
    // ***********************************************************************
    /// <summary>
    /// Constructor.
    /// </summary>
    // ***********************************************************************
    public FecInstructionDataTable() : base () {}

    // ***********************************************************************
    /// <summary>
    /// Constructor. Required by .NET to serialize types derived from DataTable.  Also required by row update conflict dialog when merging pending changes into a detached entity
    /// </summary>
    // ***********************************************************************
    protected FecInstructionDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
    #endregion Constructors

    #region Base class overrides
    // *********************************************************************
    /// <summary>
    /// Creates a new instance of the DataRow class, using the specified DataRowBuilder object.
    /// </summary>
    /// <param name="pRowBuilder">The DataRowBuilder object used to create the row.</param>
    /// <returns>A DataRow object.</returns>
    // *********************************************************************
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new FecInstruction(pRowBuilder);
    }

    // ***********************************************************************
    /// <summary>
    /// Gets the Type object for table rows.
    /// </summary>
    /// <returns>The Type object for table rows.</returns>
    // ***********************************************************************
    protected override Type GetRowType() {
      return typeof(FecInstruction);
    }

    #endregion Base class overrides

    #region Public Properties 
    
    // ***********************************************************************
    /// <summary>
    /// Returns DataSource Key Name
    /// </summary>
    // ***********************************************************************
    public override string DataSourceKeyName {
      get { return "default";}
    }
    #endregion Public Properties

    #region Columns
    #region Primary Key Columns
    #region FecInstructionIDColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the Column object for the FecInstructionID column.
    /// </summary>
    // ***********************************************************************
    public DataColumn FecInstructionIDColumn {
      get {
        if (mFecInstructionIDColumn != null) return mFecInstructionIDColumn;
        mFecInstructionIDColumn = base.GetColumn("FecInstructionID", true);
        return mFecInstructionIDColumn;
      }
    }
    private DataColumn mFecInstructionIDColumn;
    #endregion FecInstructionIDColumn
    #endregion Primary Key Columns

    #region Regular Columns
    #region NameColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the Column object for the Name column.
    /// </summary>
    // ***********************************************************************
    public DataColumn NameColumn {
      get {
        if (mNameColumn != null) return mNameColumn;
        mNameColumn = base.GetColumn("Name", true);
        return mNameColumn;
      }
    }
    private DataColumn mNameColumn;
    #endregion NameColumn
    #region CodeColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the Column object for the Code column.
    /// </summary>
    // ***********************************************************************
    public DataColumn CodeColumn {
      get {
        if (mCodeColumn != null) return mCodeColumn;
        mCodeColumn = base.GetColumn("Code", true);
        return mCodeColumn;
      }
    }
    private DataColumn mCodeColumn;
    #endregion CodeColumn
    #endregion Regular Columns
    #endregion Columns
    #region Table Mapping

    // ***********************************************************************
    /// <summary>
    /// Returns an RdbTableMappingInfo object that encapsulates the table mapping
    /// for the table to which this EntityDataTable is related.
    /// </summary>
    /// <remarks>See EntityDataTable.TableMappingInfo for more information.</remarks>
    // ***********************************************************************
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName  = "Declaration";
      info.SourceTableName  = "FecInstruction";
      info.ConcurrencyColumnName  = "";
      info.SourceColumnNames = "*";
        DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
        columnMappings.Clear();
        columnMappings.Add("FecInstructionID","FecInstructionID");
        columnMappings.Add("Name","Name");
        columnMappings.Add("Code","Code");
      return info;
    }

    // ***********************************************************************
    /// <summary>
    /// Responsible for updating the mapping info for the table.
    /// </summary>
    /// <remarks>
    /// You do not have to change this method unless you are
    /// extending the Entity layer, or you want to manually manage your Entity child list updates.
    /// Since this table manages changes made to child tables, unless you want to manually control the update of the child Entities,
    /// you should not have to modify this method.
    /// </remarks>
    // ***********************************************************************
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    #endregion

    #region InitColumnProperties
    // ***********************************************************************
    /// <summary>
    /// Responsible for setting default properties for the table.  This table is generated only 
    /// at design-time and typically should not require maintenance.
    /// </summary>
    // ***********************************************************************
  	public override void InitColumnProperties() {
        base.InitColumnProperties();
        FecInstructionIDColumn.Caption  = "FecInstructionID";
        NameColumn.Caption  = "Name";
        CodeColumn.Caption  = "Code";
    }
    #endregion InitColumnProperties

  } // FecInstructionDataTable
} // FecInstruction 
