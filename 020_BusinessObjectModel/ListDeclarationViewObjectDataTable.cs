/*
 * Defines a typed DataTable bound to the ListDeclarationView source under the Declaration owner,
 * with every row created as a ListDeclarationViewObject. Each column accessor looks its column up
 * by name on first use and caches it in a private field, so later reads skip the lookup.
 * CreateTableMappingInfo names the source, asks for all of its columns, and rebuilds the column
 * mappings so each source column feeds the table column of the same name. InitColumnProperties
 * runs the base setup and then sets every column's caption to its name, which also fills every
 * accessor cache. Each of the 96 column names appears as an accessor lookup, a mapping and a
 * caption, and the three spellings must agree for a column to be found, filled and labelled.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable, BindingBrowsable(false)]
  public class ListDeclarationViewObjectDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Cache fields, one per accessor below, each null until its accessor first finds the column;
    /// there are 96, matching the 96 mappings and 96 captions further down.
    /// </summary>
    private DataColumn mDeclarationIDColumn;
    private DataColumn mDeclarationTypeIDColumn;
    private DataColumn mDeclarationStatusModifiedTimeColumn;
    /// <summary>
    /// Like every field here, nothing but its own accessor assigns it, so the only way it changes
    /// is through that accessor's lazy lookup.
    /// </summary>
    private DataColumn mStatusSummaryColumn;
    private DataColumn mFinalisedColumn;
    private DataColumn mIsDeletedColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mAcceptanceTimeColumn;
    private DataColumn mSadHeaderIDColumn;
    private DataColumn mTotalPackagesColumn;
    private DataColumn mTraderReferenceColumn;
    private DataColumn mDispatchCountryIDColumn;
    private DataColumn mTransportModeAtBorderIDColumn;
    private DataColumn mDeclarationUcrColumn;
    private DataColumn mDeclartionUcrPartNumberColumn;
    private DataColumn mMasterUcrColumn;
    private DataColumn mTransportCountryIDColumn;
    private DataColumn mTransportIdentificationColumn;
    private DataColumn mItemCountColumn;
    private DataColumn mDispatchIsoCodeColumn;
    private DataColumn mDispatchCountryNameColumn;
    private DataColumn mTransportCountryNameColumn;
    private DataColumn mTransportIsoCodeColumn;
    private DataColumn mRepresentationValueColumn;
    private DataColumn mRepresentationDescriptionColumn;
    private DataColumn mBorderTransportModeCodeColumn;
    private DataColumn mInlandTransportModeCodeColumn;
    private DataColumn mBorderTransportModeDescriptionColumn;
    private DataColumn mInlandTransportModeDescriptionColumn;
    private DataColumn mGoodsLocationShedIDColumn;
    private DataColumn mShedCodeColumn;
    private DataColumn mShedNameColumn;
    private DataColumn mShedLocationColumn;
    private DataColumn mSoeCodeColumn;
    private DataColumn mSoeDescriptionColumn;
    private DataColumn mStatusOfExportEntryIDColumn;
    private DataColumn mIcsCodeColumn;
    private DataColumn mIcsDescriptionColumn;
    private DataColumn mIcsCodeIDColumn;
    private DataColumn mEntryRouteIDColumn;
    private DataColumn mEntryRouteColumn;
    private DataColumn mEntryRouteDescriptionColumn;
    private DataColumn mGoodsLocationCountryCodeColumn;
    private DataColumn mGoodsLocationPortCodeColumn;
    private DataColumn mMrnColumn;
    private DataColumn mEntryTimeColumn;
    private DataColumn mEntryAcceptanceTimeColumn;
    private DataColumn mEntryEpuNumberColumn;
    private DataColumn mEntryNumberColumn;
    private DataColumn mBadgeCodeColumn;
    private DataColumn mBadgeLocationColumn;
    private DataColumn mDefermentPrefixColumn;
    private DataColumn mDefermentNumberColumn;
    private DataColumn mCustomsDutyPayableColumn;
    private DataColumn mVatPayableColumn;
    private DataColumn mImmediateRevenueColumn;
    private DataColumn mRevenuePayableColumn;
    private DataColumn mDeferedRevenueColumn;
    private DataColumn mOtherRevenueColumn;
    private DataColumn mEntryVersionNumberColumn;
    private DataColumn mVatPaidColumn;
    private DataColumn mDutyPaidColumn;
    private DataColumn mOtherRevenuePaidColumn;
    private DataColumn mRevenuePaidColumn;
    private DataColumn mDeclarationStatusIDColumn;
    private DataColumn mDeclarationStatusDescriptionColumn;
    private DataColumn mDeclarationTypeCodeColumn;
    private DataColumn mDeclarationTypeNameColumn;
    private DataColumn mConsigneeTidColumn;
    private DataColumn mConsigneeNameColumn;
    private DataColumn mConsigneeShortCodeColumn;
    private DataColumn mConsigneeStreetColumn;
    private DataColumn mConsigneeCityColumn;
    private DataColumn mConsigneePostCodeColumn;
    private DataColumn mConsigneeCountryCodeColumn;
    private DataColumn mConsigneeCountryNameColumn;
    private DataColumn mConsignorTidColumn;
    private DataColumn mConsignorNameColumn;
    private DataColumn mConsignorShortCodeColumn;
    private DataColumn mConsignorStreetColumn;
    private DataColumn mConsignorCityColumn;
    private DataColumn mConsignorPostCodeColumn;
    private DataColumn mConsignorCountryCodeColumn;
    private DataColumn mConsignorCountryNameColumn;
    private DataColumn mPremisesNameColumn;
    private DataColumn mPremisesShortCodeColumn;
    private DataColumn mPremisesStreetColumn;
    private DataColumn mPremisesCityColumn;
    private DataColumn mPremisesPostCodeColumn;
    private DataColumn mPremisesCountryCodeColumn;
    private DataColumn mPremisesCountryNameColumn;
    private DataColumn mDeclarantShortCodeColumn;
    private DataColumn mDeclarantNameColumn;
    private DataColumn mDeclarantTidColumn;
    private DataColumn mJobReferenceColumn;

    /// <summary>
    /// Adds no columns itself; the accessors only find columns that already exist in the table, so
    /// the column set has to come from the base class or from loading.
    /// </summary>
    public ListDeclarationViewObjectDataTable () {
    }
    /// <summary>
    /// Serialization constructor for the ISerializable pattern; the base rebuilds the table from
    /// pInfo, and the cache fields start null, so accessors look their columns up again after
    /// deserialization.
    /// </summary>
    protected ListDeclarationViewObjectDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
      
    }

    /// <summary>
    /// DataTable calls this whenever it builds a row (NewRow, loading, filling), so every row in
    /// this table is a ListDeclarationViewObject wrapping the builder it is given.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ListDeclarationViewObject(pRowBuilder);
    }

    /// <summary>
    /// Must name the same type that NewRowFromBuilder creates: DataTable uses it to size typed row
    /// arrays, and a mismatch would make rows fail to fit those arrays.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(ListDeclarationViewObject);
    }

    /// <summary>
    /// Fixed for every instance; no state on the table changes it.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }
    /// <summary>
    /// Lazy cache: the first call finds field null, calls GetColumn("DeclarationID", true) and
    /// stores the result; the second call returns the stored column without a lookup. If GetColumn
    /// returns null, the field stays null and the lookup runs again on the next call.
    /// </summary>
    public DataColumn DeclarationIDColumn { get { return mDeclarationIDColumn ?? (mDeclarationIDColumn = GetColumn("DeclarationID", true)); } }
    /// <summary>
    /// Same pattern as every accessor to the end of the list; only the field and the name string
    /// differ, and the name must match the mapping and caption entries below.
    /// </summary>
    public DataColumn DeclarationTypeIDColumn { get { return mDeclarationTypeIDColumn ?? (mDeclarationTypeIDColumn = GetColumn("DeclarationTypeID", true)); } }
    public DataColumn DeclarationStatusModifiedTimeColumn { get { return mDeclarationStatusModifiedTimeColumn ?? (mDeclarationStatusModifiedTimeColumn = GetColumn("DeclarationStatusModifiedTime", true)); } }
    public DataColumn StatusSummaryColumn { get { return mStatusSummaryColumn ?? (mStatusSummaryColumn = GetColumn("StatusSummary", true)); } }
    public DataColumn FinalisedColumn { get { return mFinalisedColumn ?? (mFinalisedColumn = GetColumn("Finalised", true)); } }
    public DataColumn IsDeletedColumn { get { return mIsDeletedColumn ?? (mIsDeletedColumn = GetColumn("IsDeleted", true)); } }
    public DataColumn CreatedOnColumn { get { return mCreatedOnColumn ?? (mCreatedOnColumn = GetColumn("CreatedOn", true)); } }
    public DataColumn ModifiedOnColumn { get { return mModifiedOnColumn ?? (mModifiedOnColumn = GetColumn("ModifiedOn", true)); } }
    public DataColumn AcceptanceTimeColumn { get { return mAcceptanceTimeColumn ?? (mAcceptanceTimeColumn = GetColumn("AcceptanceTime", true)); } }
    public DataColumn SadHeaderIDColumn { get { return mSadHeaderIDColumn ?? (mSadHeaderIDColumn = GetColumn("SadHeaderID", true)); } }
    public DataColumn TotalPackagesColumn { get { return mTotalPackagesColumn ?? (mTotalPackagesColumn = GetColumn("TotalPackages", true)); } }
    public DataColumn TraderReferenceColumn { get { return mTraderReferenceColumn ?? (mTraderReferenceColumn = GetColumn("TraderReference", true)); } }
    public DataColumn DispatchCountryIDColumn { get { return mDispatchCountryIDColumn ?? (mDispatchCountryIDColumn = GetColumn("DispatchCountryID", true)); } }
    public DataColumn TransportModeAtBorderIDColumn { get { return mTransportModeAtBorderIDColumn ?? (mTransportModeAtBorderIDColumn = GetColumn("TransportModeAtBorderID", true)); } }
    public DataColumn DeclarationUcrColumn { get { return mDeclarationUcrColumn ?? (mDeclarationUcrColumn = GetColumn("DeclarationUcr", true)); } }
    /// <summary>
    /// The name string is used exactly as written here, in the mapping and in the caption; renaming
    /// one of the three without the others leaves the column unfound or unmapped.
    /// </summary>
    public DataColumn DeclartionUcrPartNumberColumn { get { return mDeclartionUcrPartNumberColumn ?? (mDeclartionUcrPartNumberColumn = GetColumn("DeclartionUcrPartNumber", true)); } }
    public DataColumn MasterUcrColumn { get { return mMasterUcrColumn ?? (mMasterUcrColumn = GetColumn("MasterUcr", true)); } }
    public DataColumn TransportCountryIDColumn { get { return mTransportCountryIDColumn ?? (mTransportCountryIDColumn = GetColumn("TransportCountryID", true)); } }
    public DataColumn TransportIdentificationColumn { get { return mTransportIdentificationColumn ?? (mTransportIdentificationColumn = GetColumn("TransportIdentification", true)); } }
    public DataColumn ItemCountColumn { get { return mItemCountColumn ?? (mItemCountColumn = GetColumn("ItemCount", true)); } }
    public DataColumn DispatchIsoCodeColumn { get { return mDispatchIsoCodeColumn ?? (mDispatchIsoCodeColumn = GetColumn("DispatchIsoCode", true)); } }
    public DataColumn DispatchCountryNameColumn { get { return mDispatchCountryNameColumn ?? (mDispatchCountryNameColumn = GetColumn("DispatchCountryName", true)); } }
    public DataColumn TransportCountryNameColumn { get { return mTransportCountryNameColumn ?? (mTransportCountryNameColumn = GetColumn("TransportCountryName", true)); } }
    public DataColumn TransportIsoCodeColumn { get { return mTransportIsoCodeColumn ?? (mTransportIsoCodeColumn = GetColumn("TransportIsoCode", true)); } }
    public DataColumn RepresentationValueColumn { get { return mRepresentationValueColumn ?? (mRepresentationValueColumn = GetColumn("RepresentationValue", true)); } }
    public DataColumn RepresentationDescriptionColumn { get { return mRepresentationDescriptionColumn ?? (mRepresentationDescriptionColumn = GetColumn("RepresentationDescription", true)); } }
    public DataColumn BorderTransportModeCodeColumn { get { return mBorderTransportModeCodeColumn ?? (mBorderTransportModeCodeColumn = GetColumn("BorderTransportModeCode", true)); } }
    public DataColumn InlandTransportModeCodeColumn { get { return mInlandTransportModeCodeColumn ?? (mInlandTransportModeCodeColumn = GetColumn("InlandTransportModeCode", true)); } }
    public DataColumn BorderTransportModeDescriptionColumn { get { return mBorderTransportModeDescriptionColumn ?? (mBorderTransportModeDescriptionColumn = GetColumn("BorderTransportModeDescription", true)); } }
    public DataColumn InlandTransportModeDescriptionColumn { get { return mInlandTransportModeDescriptionColumn ?? (mInlandTransportModeDescriptionColumn = GetColumn("InlandTransportModeDescription", true)); } }
    /// <summary>
    /// Shed, status-of-export and entry-route accessors run through here; each ID-named column has
    /// its own accessor, separate from the code and description columns beside it.
    /// </summary>
    public DataColumn GoodsLocationShedIDColumn { get { return mGoodsLocationShedIDColumn ?? (mGoodsLocationShedIDColumn = GetColumn("GoodsLocationShedID", true)); } }
    public DataColumn ShedCodeColumn { get { return mShedCodeColumn ?? (mShedCodeColumn = GetColumn("ShedCode", true)); } }
    public DataColumn ShedNameColumn { get { return mShedNameColumn ?? (mShedNameColumn = GetColumn("ShedName", true)); } }
    public DataColumn ShedLocationColumn { get { return mShedLocationColumn ?? (mShedLocationColumn = GetColumn("ShedLocation", true)); } }
    public DataColumn SoeCodeColumn { get { return mSoeCodeColumn ?? (mSoeCodeColumn = GetColumn("SoeCode", true)); } }
    public DataColumn SoeDescriptionColumn { get { return mSoeDescriptionColumn ?? (mSoeDescriptionColumn = GetColumn("SoeDescription", true)); } }
    public DataColumn StatusOfExportEntryIDColumn { get { return mStatusOfExportEntryIDColumn ?? (mStatusOfExportEntryIDColumn = GetColumn("StatusOfExportEntryID", true)); } }
    public DataColumn IcsCodeColumn { get { return mIcsCodeColumn ?? (mIcsCodeColumn = GetColumn("IcsCode", true)); } }
    public DataColumn IcsDescriptionColumn { get { return mIcsDescriptionColumn ?? (mIcsDescriptionColumn = GetColumn("IcsDescription", true)); } }
    public DataColumn IcsCodeIDColumn { get { return mIcsCodeIDColumn ?? (mIcsCodeIDColumn = GetColumn("IcsCodeID", true)); } }
    public DataColumn EntryRouteIDColumn { get { return mEntryRouteIDColumn ?? (mEntryRouteIDColumn = GetColumn("EntryRouteID", true)); } }
    public DataColumn EntryRouteColumn { get { return mEntryRouteColumn ?? (mEntryRouteColumn = GetColumn("EntryRoute", true)); } }
    public DataColumn EntryRouteDescriptionColumn { get { return mEntryRouteDescriptionColumn ?? (mEntryRouteDescriptionColumn = GetColumn("EntryRouteDescription", true)); } }
    public DataColumn GoodsLocationCountryCodeColumn { get { return mGoodsLocationCountryCodeColumn ?? (mGoodsLocationCountryCodeColumn = GetColumn("GoodsLocationCountryCode", true)); } }
    public DataColumn GoodsLocationPortCodeColumn { get { return mGoodsLocationPortCodeColumn ?? (mGoodsLocationPortCodeColumn = GetColumn("GoodsLocationPortCode", true)); } }
    public DataColumn MrnColumn { get { return mMrnColumn ?? (mMrnColumn = GetColumn("Mrn", true)); } }
    public DataColumn EntryTimeColumn { get { return mEntryTimeColumn ?? (mEntryTimeColumn = GetColumn("EntryTime", true)); } }
    public DataColumn EntryAcceptanceTimeColumn { get { return mEntryAcceptanceTimeColumn ?? (mEntryAcceptanceTimeColumn = GetColumn("EntryAcceptanceTime", true)); } }
    public DataColumn EntryEpuNumberColumn { get { return mEntryEpuNumberColumn ?? (mEntryEpuNumberColumn = GetColumn("EntryEpuNumber", true)); } }
    public DataColumn EntryNumberColumn { get { return mEntryNumberColumn ?? (mEntryNumberColumn = GetColumn("EntryNumber", true)); } }
    public DataColumn BadgeCodeColumn { get { return mBadgeCodeColumn ?? (mBadgeCodeColumn = GetColumn("BadgeCode", true)); } }
    public DataColumn BadgeLocationColumn { get { return mBadgeLocationColumn ?? (mBadgeLocationColumn = GetColumn("BadgeLocation", true)); } }
    public DataColumn DefermentPrefixColumn { get { return mDefermentPrefixColumn ?? (mDefermentPrefixColumn = GetColumn("DefermentPrefix", true)); } }
    public DataColumn DefermentNumberColumn { get { return mDefermentNumberColumn ?? (mDefermentNumberColumn = GetColumn("DefermentNumber", true)); } }
    /// <summary>
    /// Payable and paid amount accessors through the revenue group follow the same lookup; nothing
    /// here converts or checks the values they hold.
    /// </summary>
    public DataColumn CustomsDutyPayableColumn { get { return mCustomsDutyPayableColumn ?? (mCustomsDutyPayableColumn = GetColumn("CustomsDutyPayable", true)); } }
    public DataColumn VatPayableColumn { get { return mVatPayableColumn ?? (mVatPayableColumn = GetColumn("VatPayable", true)); } }
    public DataColumn ImmediateRevenueColumn { get { return mImmediateRevenueColumn ?? (mImmediateRevenueColumn = GetColumn("ImmediateRevenue", true)); } }
    public DataColumn RevenuePayableColumn { get { return mRevenuePayableColumn ?? (mRevenuePayableColumn = GetColumn("RevenuePayable", true)); } }
    public DataColumn DeferedRevenueColumn { get { return mDeferedRevenueColumn ?? (mDeferedRevenueColumn = GetColumn("DeferedRevenue", true)); } }
    public DataColumn OtherRevenueColumn { get { return mOtherRevenueColumn ?? (mOtherRevenueColumn = GetColumn("OtherRevenue", true)); } }
    public DataColumn EntryVersionNumberColumn { get { return mEntryVersionNumberColumn ?? (mEntryVersionNumberColumn = GetColumn("EntryVersionNumber", true)); } }
    public DataColumn VatPaidColumn { get { return mVatPaidColumn ?? (mVatPaidColumn = GetColumn("VatPaid", true)); } }
    public DataColumn DutyPaidColumn { get { return mDutyPaidColumn ?? (mDutyPaidColumn = GetColumn("DutyPaid", true)); } }
    public DataColumn OtherRevenuePaidColumn { get { return mOtherRevenuePaidColumn ?? (mOtherRevenuePaidColumn = GetColumn("OtherRevenuePaid", true)); } }
    public DataColumn RevenuePaidColumn { get { return mRevenuePaidColumn ?? (mRevenuePaidColumn = GetColumn("RevenuePaid", true)); } }
    public DataColumn DeclarationStatusIDColumn { get { return mDeclarationStatusIDColumn ?? (mDeclarationStatusIDColumn = GetColumn("DeclarationStatusID", true)); } }
    public DataColumn DeclarationStatusDescriptionColumn { get { return mDeclarationStatusDescriptionColumn ?? (mDeclarationStatusDescriptionColumn = GetColumn("DeclarationStatusDescription", true)); } }
    public DataColumn DeclarationTypeCodeColumn { get { return mDeclarationTypeCodeColumn ?? (mDeclarationTypeCodeColumn = GetColumn("DeclarationTypeCode", true)); } }
    public DataColumn DeclarationTypeNameColumn { get { return mDeclarationTypeNameColumn ?? (mDeclarationTypeNameColumn = GetColumn("DeclarationTypeName", true)); } }
    /// <summary>
    /// Consignee, consignor, premises and declarant accessors form parallel groups with matching
    /// suffixes, each a separate column looked up by its own full name.
    /// </summary>
    public DataColumn ConsigneeTidColumn { get { return mConsigneeTidColumn ?? (mConsigneeTidColumn = GetColumn("ConsigneeTid", true)); } }
    public DataColumn ConsigneeNameColumn { get { return mConsigneeNameColumn ?? (mConsigneeNameColumn = GetColumn("ConsigneeName", true)); } }
    public DataColumn ConsigneeShortCodeColumn { get { return mConsigneeShortCodeColumn ?? (mConsigneeShortCodeColumn = GetColumn("ConsigneeShortCode", true)); } }
    public DataColumn ConsigneeStreetColumn { get { return mConsigneeStreetColumn ?? (mConsigneeStreetColumn = GetColumn("ConsigneeStreet", true)); } }
    public DataColumn ConsigneeCityColumn { get { return mConsigneeCityColumn ?? (mConsigneeCityColumn = GetColumn("ConsigneeCity", true)); } }
    public DataColumn ConsigneePostCodeColumn { get { return mConsigneePostCodeColumn ?? (mConsigneePostCodeColumn = GetColumn("ConsigneePostCode", true)); } }
    public DataColumn ConsigneeCountryCodeColumn { get { return mConsigneeCountryCodeColumn ?? (mConsigneeCountryCodeColumn = GetColumn("ConsigneeCountryCode", true)); } }
    public DataColumn ConsigneeCountryNameColumn { get { return mConsigneeCountryNameColumn ?? (mConsigneeCountryNameColumn = GetColumn("ConsigneeCountryName", true)); } }
    public DataColumn ConsignorTidColumn { get { return mConsignorTidColumn ?? (mConsignorTidColumn = GetColumn("ConsignorTid", true)); } }
    public DataColumn ConsignorNameColumn { get { return mConsignorNameColumn ?? (mConsignorNameColumn = GetColumn("ConsignorName", true)); } }
    public DataColumn ConsignorShortCodeColumn { get { return mConsignorShortCodeColumn ?? (mConsignorShortCodeColumn = GetColumn("ConsignorShortCode", true)); } }
    public DataColumn ConsignorStreetColumn { get { return mConsignorStreetColumn ?? (mConsignorStreetColumn = GetColumn("ConsignorStreet", true)); } }
    public DataColumn ConsignorCityColumn { get { return mConsignorCityColumn ?? (mConsignorCityColumn = GetColumn("ConsignorCity", true)); } }
    public DataColumn ConsignorPostCodeColumn { get { return mConsignorPostCodeColumn ?? (mConsignorPostCodeColumn = GetColumn("ConsignorPostCode", true)); } }
    public DataColumn ConsignorCountryCodeColumn { get { return mConsignorCountryCodeColumn ?? (mConsignorCountryCodeColumn = GetColumn("ConsignorCountryCode", true)); } }
    public DataColumn ConsignorCountryNameColumn { get { return mConsignorCountryNameColumn ?? (mConsignorCountryNameColumn = GetColumn("ConsignorCountryName", true)); } }
    public DataColumn PremisesNameColumn { get { return mPremisesNameColumn ?? (mPremisesNameColumn = GetColumn("PremisesName", true)); } }
    public DataColumn PremisesShortCodeColumn { get { return mPremisesShortCodeColumn ?? (mPremisesShortCodeColumn = GetColumn("PremisesShortCode", true)); } }
    public DataColumn PremisesStreetColumn { get { return mPremisesStreetColumn ?? (mPremisesStreetColumn = GetColumn("PremisesStreet", true)); } }
    public DataColumn PremisesCityColumn { get { return mPremisesCityColumn ?? (mPremisesCityColumn = GetColumn("PremisesCity", true)); } }
    public DataColumn PremisesPostCodeColumn { get { return mPremisesPostCodeColumn ?? (mPremisesPostCodeColumn = GetColumn("PremisesPostCode", true)); } }
    public DataColumn PremisesCountryCodeColumn { get { return mPremisesCountryCodeColumn ?? (mPremisesCountryCodeColumn = GetColumn("PremisesCountryCode", true)); } }
    public DataColumn PremisesCountryNameColumn { get { return mPremisesCountryNameColumn ?? (mPremisesCountryNameColumn = GetColumn("PremisesCountryName", true)); } }
    public DataColumn DeclarantShortCodeColumn { get { return mDeclarantShortCodeColumn ?? (mDeclarantShortCodeColumn = GetColumn("DeclarantShortCode", true)); } }
    public DataColumn DeclarantNameColumn { get { return mDeclarantNameColumn ?? (mDeclarantNameColumn = GetColumn("DeclarantName", true)); } }
    public DataColumn DeclarantTidColumn { get { return mDeclarantTidColumn ?? (mDeclarantTidColumn = GetColumn("DeclarantTid", true)); } }
    /// <summary>
    /// Last accessor; its field is the last entry in the cache list, keeping accessors, fields,
    /// mappings and captions in the same order.
    /// </summary>
    public DataColumn JobReferenceColumn { get { return mJobReferenceColumn ?? (mJobReferenceColumn = GetColumn("JobReference", true)); } }
    
    /// <summary>
    /// Builds the mapping that links this table to the Declaration.ListDeclarationView source: the
    /// info object carries the source owner and table names, asks for all source columns with the
    /// star list, and is then given an explicit one-to-one column mapping.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      // Base implementation overridden to use strongly named columns

      RdbTableMappingInfo info = new RdbTableMappingInfo(this) {
        SourceOwnerName = @"Declaration",
        SourceTableName = @"ListDeclarationView",
        ConcurrencyColumnName = @"",
        SourceColumnNames = @"*"
      };

      // TableMapping is an ADO.NET DataTableMapping; its ColumnMappings decide which source column
      // fills which table column when data is loaded through it.
      DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
      // Cleared first so that any mappings the info object started with are dropped and only the
      // list below applies; without it those entries would sit alongside the added ones.
      mappings.Clear();
      
      // Each Add takes the source column name and then the table column name; here they are
      // identical, so a source column DeclarationID fills the table column DeclarationID
      // unchanged. A source name may appear only once in the collection.
      mappings.Add(@"DeclarationID", @"DeclarationID");
      mappings.Add(@"DeclarationTypeID", @"DeclarationTypeID");
      mappings.Add(@"DeclarationStatusModifiedTime", @"DeclarationStatusModifiedTime");
      mappings.Add(@"StatusSummary", @"StatusSummary");
      mappings.Add(@"Finalised", @"Finalised");
      mappings.Add(@"IsDeleted", @"IsDeleted");
      mappings.Add(@"CreatedOn", @"CreatedOn");
      mappings.Add(@"ModifiedOn", @"ModifiedOn");
      mappings.Add(@"AcceptanceTime", @"AcceptanceTime");
      mappings.Add(@"SadHeaderID", @"SadHeaderID");
      mappings.Add(@"TotalPackages", @"TotalPackages");
      mappings.Add(@"TraderReference", @"TraderReference");
      mappings.Add(@"DispatchCountryID", @"DispatchCountryID");
      mappings.Add(@"TransportModeAtBorderID", @"TransportModeAtBorderID");
      mappings.Add(@"DeclarationUcr", @"DeclarationUcr");
      // Both sides use the same spelling as the accessor and caption for this column; a source
      // column spelled differently would have no mapping and would not be filled.
      mappings.Add(@"DeclartionUcrPartNumber", @"DeclartionUcrPartNumber");
      mappings.Add(@"MasterUcr", @"MasterUcr");
      mappings.Add(@"TransportCountryID", @"TransportCountryID");
      mappings.Add(@"TransportIdentification", @"TransportIdentification");
      mappings.Add(@"ItemCount", @"ItemCount");
      mappings.Add(@"DispatchIsoCode", @"DispatchIsoCode");
      mappings.Add(@"DispatchCountryName", @"DispatchCountryName");
      mappings.Add(@"TransportCountryName", @"TransportCountryName");
      mappings.Add(@"TransportIsoCode", @"TransportIsoCode");
      mappings.Add(@"RepresentationValue", @"RepresentationValue");
      mappings.Add(@"RepresentationDescription", @"RepresentationDescription");
      mappings.Add(@"BorderTransportModeCode", @"BorderTransportModeCode");
      mappings.Add(@"InlandTransportModeCode", @"InlandTransportModeCode");
      mappings.Add(@"BorderTransportModeDescription", @"BorderTransportModeDescription");
      mappings.Add(@"InlandTransportModeDescription", @"InlandTransportModeDescription");
      // Shed columns are mapped alongside the goods-location ID rather than folded into it; each
      // is its own source column.
      mappings.Add(@"GoodsLocationShedID", @"GoodsLocationShedID");
      mappings.Add(@"ShedCode", @"ShedCode");
      mappings.Add(@"ShedName", @"ShedName");
      mappings.Add(@"ShedLocation", @"ShedLocation");
      mappings.Add(@"SoeCode", @"SoeCode");
      mappings.Add(@"SoeDescription", @"SoeDescription");
      mappings.Add(@"StatusOfExportEntryID", @"StatusOfExportEntryID");
      mappings.Add(@"IcsCode", @"IcsCode");
      mappings.Add(@"IcsDescription", @"IcsDescription");
      mappings.Add(@"IcsCodeID", @"IcsCodeID");
      mappings.Add(@"EntryRouteID", @"EntryRouteID");
      mappings.Add(@"EntryRoute", @"EntryRoute");
      mappings.Add(@"EntryRouteDescription", @"EntryRouteDescription");
      mappings.Add(@"GoodsLocationCountryCode", @"GoodsLocationCountryCode");
      mappings.Add(@"GoodsLocationPortCode", @"GoodsLocationPortCode");
      // Entry columns from here through the revenue figures map straight across like the rest; no
      // conversion happens in the mapping itself.
      mappings.Add(@"Mrn", @"Mrn");
      mappings.Add(@"EntryTime", @"EntryTime");
      mappings.Add(@"EntryAcceptanceTime", @"EntryAcceptanceTime");
      mappings.Add(@"EntryEpuNumber", @"EntryEpuNumber");
      mappings.Add(@"EntryNumber", @"EntryNumber");
      mappings.Add(@"BadgeCode", @"BadgeCode");
      mappings.Add(@"BadgeLocation", @"BadgeLocation");
      mappings.Add(@"DefermentPrefix", @"DefermentPrefix");
      mappings.Add(@"DefermentNumber", @"DefermentNumber");
      mappings.Add(@"CustomsDutyPayable", @"CustomsDutyPayable");
      mappings.Add(@"VatPayable", @"VatPayable");
      mappings.Add(@"ImmediateRevenue", @"ImmediateRevenue");
      mappings.Add(@"RevenuePayable", @"RevenuePayable");
      mappings.Add(@"DeferedRevenue", @"DeferedRevenue");
      mappings.Add(@"OtherRevenue", @"OtherRevenue");
      mappings.Add(@"EntryVersionNumber", @"EntryVersionNumber");
      mappings.Add(@"VatPaid", @"VatPaid");
      mappings.Add(@"DutyPaid", @"DutyPaid");
      mappings.Add(@"OtherRevenuePaid", @"OtherRevenuePaid");
      mappings.Add(@"RevenuePaid", @"RevenuePaid");
      mappings.Add(@"DeclarationStatusID", @"DeclarationStatusID");
      mappings.Add(@"DeclarationStatusDescription", @"DeclarationStatusDescription");
      mappings.Add(@"DeclarationTypeCode", @"DeclarationTypeCode");
      mappings.Add(@"DeclarationTypeName", @"DeclarationTypeName");
      // Party columns map in the same grouped order as their accessors and fields, which keeps the
      // three lists easy to compare line for line.
      mappings.Add(@"ConsigneeTid", @"ConsigneeTid");
      mappings.Add(@"ConsigneeName", @"ConsigneeName");
      mappings.Add(@"ConsigneeShortCode", @"ConsigneeShortCode");
      mappings.Add(@"ConsigneeStreet", @"ConsigneeStreet");
      mappings.Add(@"ConsigneeCity", @"ConsigneeCity");
      mappings.Add(@"ConsigneePostCode", @"ConsigneePostCode");
      mappings.Add(@"ConsigneeCountryCode", @"ConsigneeCountryCode");
      mappings.Add(@"ConsigneeCountryName", @"ConsigneeCountryName");
      mappings.Add(@"ConsignorTid", @"ConsignorTid");
      mappings.Add(@"ConsignorName", @"ConsignorName");
      mappings.Add(@"ConsignorShortCode", @"ConsignorShortCode");
      mappings.Add(@"ConsignorStreet", @"ConsignorStreet");
      mappings.Add(@"ConsignorCity", @"ConsignorCity");
      mappings.Add(@"ConsignorPostCode", @"ConsignorPostCode");
      mappings.Add(@"ConsignorCountryCode", @"ConsignorCountryCode");
      mappings.Add(@"ConsignorCountryName", @"ConsignorCountryName");
      mappings.Add(@"PremisesName", @"PremisesName");
      mappings.Add(@"PremisesShortCode", @"PremisesShortCode");
      mappings.Add(@"PremisesStreet", @"PremisesStreet");
      mappings.Add(@"PremisesCity", @"PremisesCity");
      mappings.Add(@"PremisesPostCode", @"PremisesPostCode");
      mappings.Add(@"PremisesCountryCode", @"PremisesCountryCode");
      mappings.Add(@"PremisesCountryName", @"PremisesCountryName");
      mappings.Add(@"DeclarantShortCode", @"DeclarantShortCode");
      mappings.Add(@"DeclarantName", @"DeclarantName");
      mappings.Add(@"DeclarantTid", @"DeclarantTid");
      // Last of the 96 mappings; a new column needs an entry here as well as a field, an accessor
      // and a caption, or it will not be filled from the source.
      mappings.Add(@"JobReference", @"JobReference");

      // The caller receives the info with its mappings already rebuilt; nothing here stores it on
      // the table.
      return info;
    }
    
    /// <summary>
    /// Delegates entirely to the base; this override adds no steps of its own.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    // ColumnProperties
    public override void InitColumnProperties() {
      // Runs before the caption assignments, so any caption the base sets on these columns is
      // replaced by the values below.
      base.InitColumnProperties();
      // Reading each accessor here triggers its lazy lookup, so after this method every cache
      // field holds its column. If an accessor returns null, setting Caption throws
      // NullReferenceException and the remaining captions are not set.
      DeclarationIDColumn.Caption = "DeclarationID";
      DeclarationTypeIDColumn.Caption = "DeclarationTypeID";
      DeclarationStatusModifiedTimeColumn.Caption = "DeclarationStatusModifiedTime";
      StatusSummaryColumn.Caption = "StatusSummary";
      FinalisedColumn.Caption = "Finalised";
      IsDeletedColumn.Caption = "IsDeleted";
      CreatedOnColumn.Caption = "CreatedOn";
      ModifiedOnColumn.Caption = "ModifiedOn";
      AcceptanceTimeColumn.Caption = "AcceptanceTime";
      SadHeaderIDColumn.Caption = "SadHeaderID";
      TotalPackagesColumn.Caption = "TotalPackages";
      TraderReferenceColumn.Caption = "TraderReference";
      DispatchCountryIDColumn.Caption = "DispatchCountryID";
      TransportModeAtBorderIDColumn.Caption = "TransportModeAtBorderID";
      DeclarationUcrColumn.Caption = "DeclarationUcr";
      // Caption text equals the column name exactly, including this spelling, so anything showing
      // captions shows the raw names.
      DeclartionUcrPartNumberColumn.Caption = "DeclartionUcrPartNumber";
      MasterUcrColumn.Caption = "MasterUcr";
      TransportCountryIDColumn.Caption = "TransportCountryID";
      TransportIdentificationColumn.Caption = "TransportIdentification";
      ItemCountColumn.Caption = "ItemCount";
      DispatchIsoCodeColumn.Caption = "DispatchIsoCode";
      DispatchCountryNameColumn.Caption = "DispatchCountryName";
      TransportCountryNameColumn.Caption = "TransportCountryName";
      TransportIsoCodeColumn.Caption = "TransportIsoCode";
      RepresentationValueColumn.Caption = "RepresentationValue";
      RepresentationDescriptionColumn.Caption = "RepresentationDescription";
      BorderTransportModeCodeColumn.Caption = "BorderTransportModeCode";
      InlandTransportModeCodeColumn.Caption = "InlandTransportModeCode";
      BorderTransportModeDescriptionColumn.Caption = "BorderTransportModeDescription";
      InlandTransportModeDescriptionColumn.Caption = "InlandTransportModeDescription";
      GoodsLocationShedIDColumn.Caption = "GoodsLocationShedID";
      ShedCodeColumn.Caption = "ShedCode";
      ShedNameColumn.Caption = "ShedName";
      ShedLocationColumn.Caption = "ShedLocation";
      SoeCodeColumn.Caption = "SoeCode";
      SoeDescriptionColumn.Caption = "SoeDescription";
      StatusOfExportEntryIDColumn.Caption = "StatusOfExportEntryID";
      IcsCodeColumn.Caption = "IcsCode";
      IcsDescriptionColumn.Caption = "IcsDescription";
      IcsCodeIDColumn.Caption = "IcsCodeID";
      EntryRouteIDColumn.Caption = "EntryRouteID";
      EntryRouteColumn.Caption = "EntryRoute";
      EntryRouteDescriptionColumn.Caption = "EntryRouteDescription";
      GoodsLocationCountryCodeColumn.Caption = "GoodsLocationCountryCode";
      GoodsLocationPortCodeColumn.Caption = "GoodsLocationPortCode";
      // Short names such as this one are used as captions as they stand, with no expansion.
      MrnColumn.Caption = "Mrn";
      EntryTimeColumn.Caption = "EntryTime";
      EntryAcceptanceTimeColumn.Caption = "EntryAcceptanceTime";
      EntryEpuNumberColumn.Caption = "EntryEpuNumber";
      EntryNumberColumn.Caption = "EntryNumber";
      BadgeCodeColumn.Caption = "BadgeCode";
      BadgeLocationColumn.Caption = "BadgeLocation";
      DefermentPrefixColumn.Caption = "DefermentPrefix";
      DefermentNumberColumn.Caption = "DefermentNumber";
      // Amount columns get name-only captions like the rest; no format or unit is attached here.
      CustomsDutyPayableColumn.Caption = "CustomsDutyPayable";
      VatPayableColumn.Caption = "VatPayable";
      ImmediateRevenueColumn.Caption = "ImmediateRevenue";
      RevenuePayableColumn.Caption = "RevenuePayable";
      DeferedRevenueColumn.Caption = "DeferedRevenue";
      OtherRevenueColumn.Caption = "OtherRevenue";
      EntryVersionNumberColumn.Caption = "EntryVersionNumber";
      VatPaidColumn.Caption = "VatPaid";
      DutyPaidColumn.Caption = "DutyPaid";
      OtherRevenuePaidColumn.Caption = "OtherRevenuePaid";
      RevenuePaidColumn.Caption = "RevenuePaid";
      DeclarationStatusIDColumn.Caption = "DeclarationStatusID";
      DeclarationStatusDescriptionColumn.Caption = "DeclarationStatusDescription";
      DeclarationTypeCodeColumn.Caption = "DeclarationTypeCode";
      DeclarationTypeNameColumn.Caption = "DeclarationTypeName";
      // Party captions follow the same group order as their accessors and mappings.
      ConsigneeTidColumn.Caption = "ConsigneeTid";
      ConsigneeNameColumn.Caption = "ConsigneeName";
      ConsigneeShortCodeColumn.Caption = "ConsigneeShortCode";
      ConsigneeStreetColumn.Caption = "ConsigneeStreet";
      ConsigneeCityColumn.Caption = "ConsigneeCity";
      ConsigneePostCodeColumn.Caption = "ConsigneePostCode";
      ConsigneeCountryCodeColumn.Caption = "ConsigneeCountryCode";
      ConsigneeCountryNameColumn.Caption = "ConsigneeCountryName";
      ConsignorTidColumn.Caption = "ConsignorTid";
      ConsignorNameColumn.Caption = "ConsignorName";
      ConsignorShortCodeColumn.Caption = "ConsignorShortCode";
      ConsignorStreetColumn.Caption = "ConsignorStreet";
      ConsignorCityColumn.Caption = "ConsignorCity";
      ConsignorPostCodeColumn.Caption = "ConsignorPostCode";
      ConsignorCountryCodeColumn.Caption = "ConsignorCountryCode";
      ConsignorCountryNameColumn.Caption = "ConsignorCountryName";
      PremisesNameColumn.Caption = "PremisesName";
      PremisesShortCodeColumn.Caption = "PremisesShortCode";
      PremisesStreetColumn.Caption = "PremisesStreet";
      PremisesCityColumn.Caption = "PremisesCity";
      PremisesPostCodeColumn.Caption = "PremisesPostCode";
      PremisesCountryCodeColumn.Caption = "PremisesCountryCode";
      PremisesCountryNameColumn.Caption = "PremisesCountryName";
      DeclarantShortCodeColumn.Caption = "DeclarantShortCode";
      DeclarantNameColumn.Caption = "DeclarantName";
      DeclarantTidColumn.Caption = "DeclarantTid";
      // Last caption; after it all 96 columns have been looked up, cached and captioned.
      JobReferenceColumn.Caption = "JobReference";
    }
  }
}
