namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Runtime.Serialization;
  using System.Xml.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable(), BindingBrowsable(false)]
  public class SafetyAndSecurityDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    private DataColumn mSafetyAndSecurityDeclarationIDColumn;
    private DataColumn mLocalReferenceNumberColumn;
    private DataColumn mMovementReferenceNumberColumn;
    private DataColumn mStatusCodeColumn;
    private DataColumn mStatusDescriptionColumn;
    private DataColumn mStatusDateTimeColumn;
    private DataColumn mConsignorIDColumn;
    private DataColumn mConsigneeIDColumn;
    private DataColumn mCarrierIDColumn;
    private DataColumn mPersonLodgingEnsIDColumn;
    private DataColumn mNotifyPartyIDColumn;
    private DataColumn mItemDataColumn;
    
    /// <summary>
    /// Constructor for deserialization.
    /// </summary>
    ///<remarks><para><b>Template:</b> DataTableBase.vm.cs</para><para>Note that
    /// this constructor must be public because reflection is used to create
    /// the typed indexer after being deserialized.  It does not need to be public
    /// if reflection is not employed.</para></remarks>
    public SafetyAndSecurityDeclarationDataTable(){
    }

    /// <summary>
    /// Constructor for deserialization.
    /// </summary>
    protected SafetyAndSecurityDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext) {
    }

    /// <summary>
    /// NewRow method for internal use only.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new SafetyAndSecurityDeclaration(pRowBuilder);
    }

    /// <summary>
    /// GetRowType method for internal use only.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(SafetyAndSecurityDeclaration);
    }

    /// <summary>
    /// Name of data source from which the table is populated and updated.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    /// <summary>
    /// Gets the corresponding <see cref="System.Data.DataColumn"/> for SafetyAndSecurityDeclarationID.
    /// </summary>
    public DataColumn SafetyAndSecurityDeclarationIDColumn {
      get {
        if (mSafetyAndSecurityDeclarationIDColumn != null) {
          return mSafetyAndSecurityDeclarationIDColumn;
        }
        mSafetyAndSecurityDeclarationIDColumn = GetColumn("SafetyAndSecurityDeclarationID", true);
        return mSafetyAndSecurityDeclarationIDColumn;
      }
    }

    /// <summary>
    /// Gets the corresponding <see cref="System.Data.DataColumn"/> for LocalReferenceNumber.
    /// </summary>
    public DataColumn LocalReferenceNumberColumn {
      get {
        if (mLocalReferenceNumberColumn != null) {
          return mLocalReferenceNumberColumn;
        }
        mLocalReferenceNumberColumn = GetColumn("LocalReferenceNumber", true);
        return mLocalReferenceNumberColumn;
      }
    }

    /// <summary>
    /// Gets the corresponding <see cref="System.Data.DataColumn"/> for MovementReferenceNumber.
    /// </summary>
    public DataColumn MovementReferenceNumberColumn {
      get {
        if (mMovementReferenceNumberColumn != null) {
          return mMovementReferenceNumberColumn;
        }
        mMovementReferenceNumberColumn = GetColumn("MovementReferenceNumber", true);
        return mMovementReferenceNumberColumn;
      }
    }

    /// <summary>
    /// Gets the corresponding <see cref="System.Data.DataColumn"/> for StatusCode.
    /// </summary>
    public DataColumn StatusCodeColumn {
      get {
        if (mStatusCodeColumn != null) {
          return mStatusCodeColumn;
        }
        mStatusCodeColumn = GetColumn("StatusCode", true);
        return mStatusCodeColumn;
      }
    }

    /// <summary>
    /// Gets the corresponding <see cref="System.Data.DataColumn"/> for StatusDescription.
    /// </summary>
    public DataColumn StatusDescriptionColumn {
      get {
        if (mStatusDescriptionColumn != null) {
          return mStatusDescriptionColumn;
        }
        mStatusDescriptionColumn = GetColumn("StatusDescription", true);
        return mStatusDescriptionColumn;
      }
    }

    /// <summary>
    /// Gets the corresponding <see cref="System.Data.DataColumn"/> for StatusDateTime.
    /// </summary>
    public DataColumn StatusDateTimeColumn {
      get {
        if (mStatusDateTimeColumn != null) {
          return mStatusDateTimeColumn;
        }
        mStatusDateTimeColumn = GetColumn("StatusDateTime", true);
        return mStatusDateTimeColumn;
      }
    }

    /// <summary>
    /// Gets the corresponding <see cref="System.Data.DataColumn"/> for ConsignorID.
    /// </summary>
    public DataColumn ConsignorIDColumn {
      get {
        if (mConsignorIDColumn != null) {
          return mConsignorIDColumn;
        }
        mConsignorIDColumn = GetColumn("ConsignorID", true);
        return mConsignorIDColumn;
      }
    }

    /// <summary>
    /// Gets the corresponding <see cref="System.Data.DataColumn"/> for ConsigneeID.
    /// </summary>
    public DataColumn ConsigneeIDColumn {
      get {
        if (mConsigneeIDColumn != null) {
          return mConsigneeIDColumn;
        }
        mConsigneeIDColumn = GetColumn("ConsigneeID", true);
        return mConsigneeIDColumn;
      }
    }

    /// <summary>
    /// Gets the corresponding <see cref="System.Data.DataColumn"/> for CarrierID.
    /// </summary>
    public DataColumn CarrierIDColumn {
      get {
        if (mCarrierIDColumn != null) {
          return mCarrierIDColumn;
        }
        mCarrierIDColumn = GetColumn("CarrierID", true);
        return mCarrierIDColumn;
      }
    }

    /// <summary>
    /// Gets the corresponding <see cref="System.Data.DataColumn"/> for PersonLodgingEnsID.
    /// </summary>
    public DataColumn PersonLodgingEnsIDColumn {
      get {
        if (mPersonLodgingEnsIDColumn != null) {
          return mPersonLodgingEnsIDColumn;
        }
        mPersonLodgingEnsIDColumn = GetColumn("PersonLodgingEnsID", true);
        return mPersonLodgingEnsIDColumn;
      }
    }

    /// <summary>
    /// Gets the corresponding <see cref="System.Data.DataColumn"/> for NotifyPartyID.
    /// </summary>
    public DataColumn NotifyPartyIDColumn {
      get {
        if (mNotifyPartyIDColumn != null) {
          return mNotifyPartyIDColumn;
        }
        mNotifyPartyIDColumn = GetColumn("NotifyPartyID", true);
        return mNotifyPartyIDColumn;
      }
    }

    /// <summary>
    /// Gets the corresponding <see cref="System.Data.DataColumn"/> for ItemData.
    /// </summary>
    public DataColumn ItemDataColumn {
      get {
        if (mItemDataColumn != null) {
          return mItemDataColumn;
        }
        mItemDataColumn = GetColumn("ItemData", true);
        return mItemDataColumn;
      }
    }

    /// <summary>
    /// Called by constructor to create the specific type of TableMappingInfo based on the target data source type.
    /// For Microsoft SQL Server and ODBC this is <see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo"/> and
    /// for Oracle it is <see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo"/>.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this) {SourceOwnerName = "SafetyAndSecurity", SourceTableName = "SafetyAndSecurityDeclaration"};
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";
      System.Data.Common.DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("SafetyAndSecurityDeclarationID", "SafetyAndSecurityDeclarationID");
      columnMappings.Add("LocalReferenceNumber", "LocalReferenceNumber");
      columnMappings.Add("MovementReferenceNumber", "MovementReferenceNumber");
      columnMappings.Add("StatusCode", "StatusCode");
      columnMappings.Add("StatusDescription", "StatusDescription");
      columnMappings.Add("StatusDateTime", "StatusDateTime");
      columnMappings.Add("ConsignorID", "ConsignorID");
      columnMappings.Add("ConsigneeID", "ConsigneeID");
      columnMappings.Add("CarrierID", "CarrierID");
      columnMappings.Add("PersonLodgingEnsID", "PersonLodgingEnsID");
      columnMappings.Add("NotifyPartyID", "NotifyPartyID");
      columnMappings.Add("ItemData", "ItemData");
      return mappingInfo;
    }

    /// <summary>
    /// Called by constructor and DataTableStateManager to update any implementation specific properties of the TableMappingInfo.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Initializes all columns to their designated values.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      SafetyAndSecurityDeclarationIDColumn.Caption = "SafetyAndSecurityDeclarationID";
      LocalReferenceNumberColumn.Caption = "LocalReferenceNumber";
      MovementReferenceNumberColumn.Caption = "MovementReferenceNumber";
      StatusCodeColumn.Caption = "StatusCode";
      StatusDescriptionColumn.Caption = "StatusDescription";
      StatusDateTimeColumn.Caption = "StatusDateTime";
      ConsignorIDColumn.Caption = "ConsignorID";
      ConsigneeIDColumn.Caption = "ConsigneeID";
      CarrierIDColumn.Caption = "CarrierID";
      PersonLodgingEnsIDColumn.Caption = "PersonLodgingEnsID";
      NotifyPartyIDColumn.Caption = "NotifyPartyID";
      ItemDataColumn.Caption = "ItemData";
    }
  }
}
