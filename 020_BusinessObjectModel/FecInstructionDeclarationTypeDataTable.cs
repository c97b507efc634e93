using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  // ***********************************************************************
  // Entity: FecInstructionDeclarationType
  // ***********************************************************************
  /// <summary>
  /// FecInstructionDeclarationType (FecInstructionDeclarationType) wraps the 'Declaration.FecInstructionDeclarationType' table.
  /// <para>No table description available.</para>
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class FecInstructionDeclarationTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable  {
    
    #region Constructors
    
    // ***********************************************************************
    /// <summary>
    /// Constructor.
    /// </summary>
    // ***********************************************************************
    public FecInstructionDeclarationTypeDataTable() : base () {}

    // ***********************************************************************
    /// <summary>
    /// Constructor. Required by .NET to serialize types derived from DataTable.  Also required by row update conflict dialog when merging pending changes into a detached entity
    /// </summary>
    // ***********************************************************************
    protected FecInstructionDeclarationTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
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
      return new FecInstructionDeclarationType(pRowBuilder);
    }

    // ***********************************************************************
    /// <summary>
    /// Gets the Type object for table rows.
    /// </summary>
    /// <returns>The Type object for table rows.</returns>
    // ***********************************************************************
    protected override Type GetRowType() {
      return typeof(FecInstructionDeclarationType);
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
    #region FecInstructionDeclarationTypeIDColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the Column object for the FecInstructionDeclarationTypeID column.
    /// </summary>
    // ***********************************************************************
    public DataColumn FecInstructionDeclarationTypeIDColumn {
      get {
        if (mFecInstructionDeclarationTypeIDColumn != null) return mFecInstructionDeclarationTypeIDColumn;
        mFecInstructionDeclarationTypeIDColumn = base.GetColumn("FecInstructionDeclarationTypeID", true);
        return mFecInstructionDeclarationTypeIDColumn;
      }
    }
    private DataColumn mFecInstructionDeclarationTypeIDColumn;
    #endregion FecInstructionDeclarationTypeIDColumn
    #endregion Primary Key Columns

    #region Regular Columns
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
    #region DeclarationTypeIDColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the Column object for the DeclarationTypeID column.
    /// </summary>
    // ***********************************************************************
    public DataColumn DeclarationTypeIDColumn {
      get {
        if (mDeclarationTypeIDColumn != null) return mDeclarationTypeIDColumn;
        mDeclarationTypeIDColumn = base.GetColumn("DeclarationTypeID", true);
        return mDeclarationTypeIDColumn;
      }
    }
    private DataColumn mDeclarationTypeIDColumn;
    #endregion DeclarationTypeIDColumn
    #region HeaderColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the Column object for the Header column.
    /// </summary>
    // ***********************************************************************
    public DataColumn HeaderColumn {
      get {
        if (mHeaderColumn != null) return mHeaderColumn;
        mHeaderColumn = base.GetColumn("Header", true);
        return mHeaderColumn;
      }
    }
    private DataColumn mHeaderColumn;
    #endregion HeaderColumn
    #region ItemColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the Column object for the Item column.
    /// </summary>
    // ***********************************************************************
    public DataColumn ItemColumn {
      get {
        if (mItemColumn != null) return mItemColumn;
        mItemColumn = base.GetColumn("Item", true);
        return mItemColumn;
      }
    }
    private DataColumn mItemColumn;
    #endregion ItemColumn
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
      info.SourceTableName  = "FecInstructionDeclarationType";
      info.ConcurrencyColumnName  = "";
      info.SourceColumnNames = "*";
        DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
        columnMappings.Clear();
        columnMappings.Add("FecInstructionDeclarationTypeID","FecInstructionDeclarationTypeID");
        columnMappings.Add("FecInstructionID","FecInstructionID");
        columnMappings.Add("DeclarationTypeID","DeclarationTypeID");
        columnMappings.Add("Header","Header");
        columnMappings.Add("Item","Item");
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
        FecInstructionDeclarationTypeIDColumn.Caption  = "FecInstructionDeclarationTypeID";
        FecInstructionIDColumn.Caption  = "FecInstructionID";
        DeclarationTypeIDColumn.Caption  = "DeclarationTypeID";
        HeaderColumn.Caption  = "Header";
        ItemColumn.Caption  = "Item";
    }
    #endregion InitColumnProperties

  } // FecInstructionDeclarationTypeDataTable
} // FecInstruction 
