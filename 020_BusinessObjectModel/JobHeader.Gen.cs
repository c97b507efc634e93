using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>The JobHeaderDataTable holds all data for the JobHeader Entity.</summary>
  [Serializable, BindingBrowsable(false)]
  public class JobHeaderDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>Initializes a new instance of the JobHeaderDataTable class.</summary> 
    public JobHeaderDataTable() {
    }

    /// <summary>Initializes a new instance of the JobHeaderDataTable class with serialization parameters.</summary> 
    protected JobHeaderDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
      
    }
    
    /// <summary>A table method called to create a new data row.</summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new JobHeader(pRowBuilder);
    }

    /// <summary>A table method called to get the type a new data row.</summary>
    protected override Type GetRowType() {
      return typeof(JobHeader);
    }
    
    /// <summary>A method called to get the name of the EntityGroup in which this table shold reside.</summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    #region Column Accessors
    
    /// <summary>Gets the DataColumn object associated with the JobHeaderID DataColumn<summary>
    public DataColumn JobHeaderIDColumn {
      get {
        if (mJobHeaderIDColumn != null) return mJobHeaderIDColumn;
        mJobHeaderIDColumn = GetColumn("JobHeaderID", true);
        return mJobHeaderIDColumn;
      }
    }
    private DataColumn mJobHeaderIDColumn;

    /// <summary>Gets the DataColumn object associated with the JobTypeID DataColumn<summary>
    public DataColumn JobTypeIDColumn {
      get {
        if (mJobTypeIDColumn != null) return mJobTypeIDColumn;
        mJobTypeIDColumn = GetColumn("JobTypeID", true);
        return mJobTypeIDColumn;
      }
    }
    private DataColumn mJobTypeIDColumn;

    /// <summary>Gets the DataColumn object associated with the ShipmentID DataColumn<summary>
    public DataColumn ShipmentIDColumn {
      get {
        if (mShipmentIDColumn != null) return mShipmentIDColumn;
        mShipmentIDColumn = GetColumn("ShipmentID", true);
        return mShipmentIDColumn;
      }
    }
    private DataColumn mShipmentIDColumn;

    /// <summary>Gets the DataColumn object associated with the CustomerID DataColumn<summary>
    public DataColumn CustomerIDColumn {
      get {
        if (mCustomerIDColumn != null) return mCustomerIDColumn;
        mCustomerIDColumn = GetColumn("CustomerID", true);
        return mCustomerIDColumn;
      }
    }
    private DataColumn mCustomerIDColumn;

    /// <summary>Gets the DataColumn object associated with the ConsignorID DataColumn<summary>
    public DataColumn ConsignorIDColumn {
      get {
        if (mConsignorIDColumn != null) return mConsignorIDColumn;
        mConsignorIDColumn = GetColumn("ConsignorID", true);
        return mConsignorIDColumn;
      }
    }
    private DataColumn mConsignorIDColumn;

    /// <summary>Gets the DataColumn object associated with the ConsigneeID DataColumn<summary>
    public DataColumn ConsigneeIDColumn {
      get {
        if (mConsigneeIDColumn != null) return mConsigneeIDColumn;
        mConsigneeIDColumn = GetColumn("ConsigneeID", true);
        return mConsigneeIDColumn;
      }
    }
    private DataColumn mConsigneeIDColumn;

    /// <summary>Gets the DataColumn object associated with the OriginID DataColumn<summary>
    public DataColumn OriginIDColumn {
      get {
        if (mOriginIDColumn != null) return mOriginIDColumn;
        mOriginIDColumn = GetColumn("OriginID", true);
        return mOriginIDColumn;
      }
    }
    private DataColumn mOriginIDColumn;

    /// <summary>Gets the DataColumn object associated with the DestinationID DataColumn<summary>
    public DataColumn DestinationIDColumn {
      get {
        if (mDestinationIDColumn != null) return mDestinationIDColumn;
        mDestinationIDColumn = GetColumn("DestinationID", true);
        return mDestinationIDColumn;
      }
    }
    private DataColumn mDestinationIDColumn;

    /// <summary>Gets the DataColumn object associated with the CurrencyID DataColumn<summary>
    public DataColumn CurrencyIDColumn {
      get {
        if (mCurrencyIDColumn != null) return mCurrencyIDColumn;
        mCurrencyIDColumn = GetColumn("CurrencyID", true);
        return mCurrencyIDColumn;
      }
    }
    private DataColumn mCurrencyIDColumn;

    /// <summary>Gets the DataColumn object associated with the TeamID DataColumn<summary>
    public DataColumn TeamIDColumn {
      get {
        if (mTeamIDColumn != null) return mTeamIDColumn;
        mTeamIDColumn = GetColumn("TeamID", true);
        return mTeamIDColumn;
      }
    }
    private DataColumn mTeamIDColumn;

    /// <summary>Gets the DataColumn object associated with the CommunityTransitID DataColumn<summary>
    public DataColumn CommunityTransitIDColumn {
      get {
        if (mCommunityTransitIDColumn != null) return mCommunityTransitIDColumn;
        mCommunityTransitIDColumn = GetColumn("CommunityTransitID", true);
        return mCommunityTransitIDColumn;
      }
    }
    private DataColumn mCommunityTransitIDColumn;

    /// <summary>Gets the DataColumn object associated with the JobReference DataColumn<summary>
    public DataColumn JobReferenceColumn {
      get {
        if (mJobReferenceColumn != null) return mJobReferenceColumn;
        mJobReferenceColumn = GetColumn("JobReference", true);
        return mJobReferenceColumn;
      }
    }
    private DataColumn mJobReferenceColumn;

    /// <summary>Gets the DataColumn object associated with the Packages DataColumn<summary>
    public DataColumn PackagesColumn {
      get {
        if (mPackagesColumn != null) return mPackagesColumn;
        mPackagesColumn = GetColumn("Packages", true);
        return mPackagesColumn;
      }
    }
    private DataColumn mPackagesColumn;

    /// <summary>Gets the DataColumn object associated with the GrossWeight DataColumn<summary>
    public DataColumn GrossWeightColumn {
      get {
        if (mGrossWeightColumn != null) return mGrossWeightColumn;
        mGrossWeightColumn = GetColumn("GrossWeight", true);
        return mGrossWeightColumn;
      }
    }
    private DataColumn mGrossWeightColumn;

    /// <summary>Gets the DataColumn object associated with the FreightCharges DataColumn<summary>
    public DataColumn FreightChargesColumn {
      get {
        if (mFreightChargesColumn != null) return mFreightChargesColumn;
        mFreightChargesColumn = GetColumn("FreightCharges", true);
        return mFreightChargesColumn;
      }
    }
    private DataColumn mFreightChargesColumn;

    /// <summary>Gets the DataColumn object associated with the TransportCosts DataColumn<summary>
    public DataColumn TransportCostsColumn {
      get {
        if (mTransportCostsColumn != null) return mTransportCostsColumn;
        mTransportCostsColumn = GetColumn("TransportCosts", true);
        return mTransportCostsColumn;
      }
    }
    private DataColumn mTransportCostsColumn;

    /// <summary>Gets the DataColumn object associated with the GoodsDescription DataColumn<summary>
    public DataColumn GoodsDescriptionColumn {
      get {
        if (mGoodsDescriptionColumn != null) return mGoodsDescriptionColumn;
        mGoodsDescriptionColumn = GetColumn("GoodsDescription", true);
        return mGoodsDescriptionColumn;
      }
    }
    private DataColumn mGoodsDescriptionColumn;

    /// <summary>Gets the DataColumn object associated with the UniqueConsignmentReference DataColumn<summary>
    public DataColumn UniqueConsignmentReferenceColumn {
      get {
        if (mUniqueConsignmentReferenceColumn != null) return mUniqueConsignmentReferenceColumn;
        mUniqueConsignmentReferenceColumn = GetColumn("UniqueConsignmentReference", true);
        return mUniqueConsignmentReferenceColumn;
      }
    }
    private DataColumn mUniqueConsignmentReferenceColumn;

    /// <summary>Gets the DataColumn object associated with the CustomsAuthorisationReference DataColumn<summary>
    public DataColumn CustomsAuthorisationReferenceColumn {
      get {
        if (mCustomsAuthorisationReferenceColumn != null) return mCustomsAuthorisationReferenceColumn;
        mCustomsAuthorisationReferenceColumn = GetColumn("CustomsAuthorisationReference", true);
        return mCustomsAuthorisationReferenceColumn;
      }
    }
    private DataColumn mCustomsAuthorisationReferenceColumn;

    /// <summary>Gets the DataColumn object associated with the IsPendingDisassociation DataColumn<summary>
    public DataColumn IsPendingDisassociationColumn {
      get {
        if (mIsPendingDisassociationColumn != null) return mIsPendingDisassociationColumn;
        mIsPendingDisassociationColumn = GetColumn("IsPendingDisassociation", true);
        return mIsPendingDisassociationColumn;
      }
    }
    private DataColumn mIsPendingDisassociationColumn;

    /// <summary>Gets the DataColumn object associated with the IsPendingDepAmendment DataColumn<summary>
    public DataColumn IsPendingDepAmendmentColumn {
      get {
        if (mIsPendingDepAmendmentColumn != null) return mIsPendingDepAmendmentColumn;
        mIsPendingDepAmendmentColumn = GetColumn("IsPendingDepAmendment", true);
        return mIsPendingDepAmendmentColumn;
      }
    }
    private DataColumn mIsPendingDepAmendmentColumn;

    /// <summary>Gets the DataColumn object associated with the Finalised DataColumn<summary>
    public DataColumn FinalisedColumn {
      get {
        if (mFinalisedColumn != null) return mFinalisedColumn;
        mFinalisedColumn = GetColumn("Finalised", true);
        return mFinalisedColumn;
      }
    }
    private DataColumn mFinalisedColumn;

    /// <summary>Gets the DataColumn object associated with the IsDeleted DataColumn<summary>
    public DataColumn IsDeletedColumn {
      get {
        if (mIsDeletedColumn != null) return mIsDeletedColumn;
        mIsDeletedColumn = GetColumn("IsDeleted", true);
        return mIsDeletedColumn;
      }
    }
    private DataColumn mIsDeletedColumn;

    /// <summary>Gets the DataColumn object associated with the CreatedOn DataColumn<summary>
    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null) return mCreatedOnColumn;
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }
    private DataColumn mCreatedOnColumn;

    /// <summary>Gets the DataColumn object associated with the CreatedBy DataColumn<summary>
    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn != null) return mCreatedByColumn;
        mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }
    private DataColumn mCreatedByColumn;

    /// <summary>Gets the DataColumn object associated with the ModifiedOn DataColumn<summary>
    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null) return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }
    private DataColumn mModifiedOnColumn;

    /// <summary>Gets the DataColumn object associated with the ModifiedBy DataColumn<summary>
    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn != null) return mModifiedByColumn;
        mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }
    private DataColumn mModifiedByColumn;

    /// <summary>Gets the DataColumn object associated with the RowVersion DataColumn<summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    private DataColumn mRowVersionColumn;

    /// <summary>Gets the DataColumn object associated with the ChargeableWeight DataColumn<summary>
    public DataColumn ChargeableWeightColumn {
      get {
        if (mChargeableWeightColumn != null) return mChargeableWeightColumn;
        mChargeableWeightColumn = GetColumn("ChargeableWeight", true);
        return mChargeableWeightColumn;
      }
    }
    private DataColumn mChargeableWeightColumn;
    #endregion
    #region TableMapping methods

    protected override TableMappingInfo CreateTableMappingInfo() {
      var info = new RdbTableMappingInfo(this);

      info.SourceOwnerName="Job";
      info.SourceTableName="JobHeader";
      info.ConcurrencyColumnName = "RowVersion";
      info.SourceColumnNames = "*";

      var colMap = info.TableMapping.ColumnMappings;
      colMap.Clear(); 
      colMap.Add("JobHeaderID","JobHeaderID");
      colMap.Add("JobTypeID","JobTypeID");
      colMap.Add("ShipmentID","ShipmentID");
      colMap.Add("CustomerAccountID","CustomerID");
      colMap.Add("ConsignorAccountID","ConsignorID");
      colMap.Add("ConsigneeAccountID","ConsigneeID");
      colMap.Add("OriginUnLocationID","OriginID");
      colMap.Add("DestinationUnLocationID","DestinationID");
      colMap.Add("CurrencyID","CurrencyID");
      colMap.Add("TeamID","TeamID");
      colMap.Add("CommunityTransitID","CommunityTransitID");
      colMap.Add("JobReference","JobReference");
      colMap.Add("Packages","Packages");
      colMap.Add("GrossWeight","GrossWeight");
      colMap.Add("FreightCharges","FreightCharges");
      colMap.Add("TransportCosts","TransportCosts");
      colMap.Add("GoodsDescription","GoodsDescription");
      colMap.Add("UniqueConsignmentReference","UniqueConsignmentReference");
      colMap.Add("CustomsAuthorisationReference","CustomsAuthorisationReference");
      colMap.Add("IsPendingDisassociation","IsPendingDisassociation");
      colMap.Add("IsPendingDepAmendment","IsPendingDepAmendment");
      colMap.Add("Finalised","Finalised");
      colMap.Add("IsDeleted","IsDeleted");
      colMap.Add("CreatedOn","CreatedOn");
      colMap.Add("CreatedBy","CreatedBy");
      colMap.Add("ModifiedOn","ModifiedOn");
      colMap.Add("ModifiedBy","ModifiedBy");
      colMap.Add("RowVersion","RowVersion");
      colMap.Add("ChargeableWeight","ChargeableWeight");
      
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }
    #endregion

    /// <summary>Initializes .NET Column properties with their RDB and UI properties.</summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      JobHeaderIDColumn.Caption = "JobHeaderID";

      JobTypeIDColumn.Caption = "JobTypeID";

      ShipmentIDColumn.Caption = "ShipmentID";

      CustomerIDColumn.Caption = "CustomerAccountID";

      ConsignorIDColumn.Caption = "ConsignorAccountID";

      ConsigneeIDColumn.Caption = "ConsigneeAccountID";

      OriginIDColumn.Caption = "OriginUnLocationID";

      DestinationIDColumn.Caption = "DestinationUnLocationID";

      CurrencyIDColumn.Caption = "CurrencyID";

      TeamIDColumn.Caption = "TeamID";

      CommunityTransitIDColumn.Caption = "CommunityTransitID";

      JobReferenceColumn.Caption = "JobReference";

      PackagesColumn.Caption = "Packages";

      GrossWeightColumn.Caption = "GrossWeight";

      FreightChargesColumn.Caption = "FreightCharges";

      TransportCostsColumn.Caption = "TransportCosts";

      GoodsDescriptionColumn.Caption = "GoodsDescription";

      UniqueConsignmentReferenceColumn.Caption = "UniqueConsignmentReference";

      CustomsAuthorisationReferenceColumn.Caption = "CustomsAuthorisationReference";

      IsPendingDisassociationColumn.Caption = "IsPendingDisassociation";

      IsPendingDepAmendmentColumn.Caption = "IsPendingDepAmendment";

      FinalisedColumn.Caption = "Finalised";

      IsDeletedColumn.Caption = "IsDeleted";

      CreatedOnColumn.Caption = "CreatedOn";

      CreatedByColumn.Caption = "CreatedBy";

      ModifiedOnColumn.Caption = "ModifiedOn";

      ModifiedByColumn.Caption = "ModifiedBy";

      RowVersionColumn.Caption = "RowVersion";

      ChargeableWeightColumn.Caption = "ChargeableWeight";
    }
  }
}
