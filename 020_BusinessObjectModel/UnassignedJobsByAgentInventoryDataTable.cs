/*
 * Defines the typed table for UnassignedJobsByAgentInventory rows read from the Job-owned
 * UnassignedJobsByAgentInventoryView source. New rows are created as
 * UnassignedJobsByAgentInventory objects through NewRowFromBuilder. Each of the eight columns is
 * resolved by name on first access and kept in a private field. CreateTableMappingInfo maps every
 * column to a source column of the same name, and InitColumnProperties sets each caption to its
 * column name.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.SqlTypes;
  using System.Runtime.Serialization;
  using System.Xml.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  
  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [global::System.Serializable()]
  [BindingBrowsable(false)]
  public class UnassignedJobsByAgentInventoryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Column caches; each stays null until its property first looks the column up.
    /// </summary>
    private DataColumn mJobHeaderIDColumn;
    private DataColumn mJobReferenceColumn;
    private DataColumn mCustomerColumn;
    private DataColumn mOriginColumn;
    private DataColumn mDestinationColumn;
    private DataColumn mPackagesColumn;
    private DataColumn mConsignorColumn;
    private DataColumn mConsigneeColumn;

    public UnassignedJobsByAgentInventoryDataTable() {}

    /// <summary>
    /// Only forwards to the base; the cache fields are not restored and fill again lazily.
    /// </summary>
    protected UnassignedJobsByAgentInventoryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)  {}

    /// <summary>
    /// Every row created by this table is an UnassignedJobsByAgentInventory, built through its
    /// public builder constructor.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)  {
      return new UnassignedJobsByAgentInventory(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(UnassignedJobsByAgentInventory);
    }

    // Gets the name of the DataSource containing this entity's table.
    public override String DataSourceKeyName {
      // Returns the same data source key as UnassignedDeclarationDataTable.
      get { return "default"; }
    }
    #region Generated Property: JobHeaderIDColumn

    public DataColumn JobHeaderIDColumn {
      get {
        // On first access GetColumn("JobHeaderID", true) is called and its result cached, so a
        // second access returns the field without a lookup; a null result is looked up again next
        // time.
        if (this.mJobHeaderIDColumn == null) {
          this.mJobHeaderIDColumn = base.GetColumn("JobHeaderID", true);
        }
        return this.mJobHeaderIDColumn;
      }
    }
    #endregion
    #region Generated Property: JobReferenceColumn

    public DataColumn JobReferenceColumn {
      get {
        if (this.mJobReferenceColumn == null) {
          this.mJobReferenceColumn = base.GetColumn("JobReference", true);
        }
        return this.mJobReferenceColumn;
      }
    }
    #endregion
    #region Generated Property: CustomerColumn

    public DataColumn CustomerColumn {
      get {
        if (this.mCustomerColumn == null) {
          this.mCustomerColumn = base.GetColumn("Customer", true);
        }
        return this.mCustomerColumn;
      }
    }
    #endregion
    #region Generated Property: OriginColumn

    public DataColumn OriginColumn {
      get {
        // Same lazy lookup as the other columns, keyed by the name "Origin".
        if (this.mOriginColumn == null) {
          this.mOriginColumn = base.GetColumn("Origin", true);
        }
        return this.mOriginColumn;
      }
    }
    #endregion
    #region Generated Property: DestinationColumn

    public DataColumn DestinationColumn {
      get {
        if (this.mDestinationColumn == null) {
          this.mDestinationColumn = base.GetColumn("Destination", true);
        }
        return this.mDestinationColumn;
      }
    }
    #endregion
    #region Generated Property: PackagesColumn

    public DataColumn PackagesColumn {
      get {
        if (this.mPackagesColumn == null) {
          // Same lazy lookup, keyed by the name "Packages".
          this.mPackagesColumn = base.GetColumn("Packages", true);
        }
        return this.mPackagesColumn;
      }
    }
    #endregion
    #region Generated Property: ConsignorColumn

    public DataColumn ConsignorColumn {
      get {
        if (this.mConsignorColumn == null) {
          this.mConsignorColumn = base.GetColumn("Consignor", true);
        }
        return this.mConsignorColumn;
      }
    }
    #endregion
    #region Generated Property: ConsigneeColumn

    public DataColumn ConsigneeColumn {
      get {
        if (this.mConsigneeColumn == null) {
          this.mConsigneeColumn = base.GetColumn("Consignee", true);
        }
        return this.mConsigneeColumn;
      }
    }
    #endregion
    #region Generated Method: CreateTableMappingInfo

    /// <summary>
    /// Creates the mapping of this table onto its source view and columns.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      // Points the table at the Job-owned view, with an empty concurrency column name and "*" for
      // the source columns.
      var info = new RdbTableMappingInfo(this);
      info.ConcurrencyColumnName = ""; 
      info.SourceOwnerName = @"Job";
      info.SourceTableName = @"UnassignedJobsByAgentInventoryView";
      info.SourceColumnNames = "*";

      var columnMappings = info.TableMapping.ColumnMappings;
      // Any mappings already present are removed, leaving exactly the eight added below, each with
      // identical source and table names.
      columnMappings.Clear();

      columnMappings.Add("JobHeaderID", "JobHeaderID");
      columnMappings.Add("JobReference", "JobReference");
      columnMappings.Add("Customer", "Customer");
      columnMappings.Add("Origin", "Origin");
      columnMappings.Add("Destination", "Destination");
      columnMappings.Add("Packages", "Packages");
      columnMappings.Add("Consignor", "Consignor");
      columnMappings.Add("Consignee", "Consignee");

      return info;
    }
    #endregion
    
    #region Generated Method: UpdateTableMappingInfo
    protected override void UpdateTableMappingInfo() {
      // Defers entirely to the base.
      base.UpdateTableMappingInfo();

    }
    #endregion

    #region Generated Method: InitColumnProperties
    public override void InitColumnProperties() {
      // Base initialisation runs first; touching each column property here also resolves and
      // caches it before its caption is set.
      base.InitColumnProperties();

      this.JobHeaderIDColumn.Caption = "JobHeaderID";

      this.JobReferenceColumn.Caption = "JobReference";

      this.CustomerColumn.Caption = "Customer";

      this.OriginColumn.Caption = "Origin";

      this.DestinationColumn.Caption = "Destination";

      this.PackagesColumn.Caption = "Packages";

      this.ConsignorColumn.Caption = "Consignor";

      this.ConsigneeColumn.Caption = "Consignee";
    }
    #endregion

  }
}

#pragma warning restore 1591
