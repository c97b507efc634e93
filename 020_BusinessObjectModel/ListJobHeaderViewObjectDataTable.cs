using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Data.SqlTypes;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	[BindingBrowsable(false), Serializable]
	public class ListJobHeaderViewObjectDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		private DataColumn mJobHeaderIDColumn;
		private DataColumn mJobTypeIDColumn;
		private DataColumn mJobTypeDescriptionColumn;
		private DataColumn mCustomerAccountIDColumn;
		private DataColumn mConsignorAccountIDColumn;
		private DataColumn mConsigneeAccountIDColumn;
		private DataColumn mOriginUnLocationIDColumn;
		private DataColumn mDestinationUnLocationIDColumn;
		private DataColumn mJobReferenceColumn;
		private DataColumn mPackagesColumn;
		private DataColumn mGrossWeightColumn;
		private DataColumn mGoodsDescriptionColumn;
		private DataColumn mUniqueConsignmentReferenceColumn;
		private DataColumn mCommunityTransitIDColumn;
		private DataColumn mFinalisedColumn;
		private DataColumn mShipmentIDColumn;
		private DataColumn mIsDeletedColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mJobReferenceCodeColumn;
		private DataColumn mBuilderKeyColumn;
		private DataColumn mIsImportColumn;
		private DataColumn mIsExportColumn;
		private DataColumn mOfflineEntryUcrColumn;
		private DataColumn mOfflineEntryUcrPartNumberColumn;
		private DataColumn mAgentInventoryIDColumn;
		private DataColumn mDeclarationUcrColumn;
		private DataColumn mDeclartionUcrPartNumberColumn;
		private DataColumn mAgentInventoryAirCarrierColumn;
		private DataColumn mAgentInventoryAirCarrierCodeColumn;
		private DataColumn mAgentInventoryFlightNumberColumn;
		private DataColumn mAgentInventoryFlightDateColumn;
		private DataColumn mAirWaybillPrefixColumn;
		private DataColumn mAirWaybillMasterColumn;
		private DataColumn mAirWaybillHouseColumn;
		private DataColumn mAirWaybillSplitReferenceColumn;
		private DataColumn mCustomsAuthorisationReferenceColumn;
		private DataColumn mShipmentFlightNumberColumn;
		private DataColumn mShipmentDateColumn;
		private DataColumn mShipmentMasterColumn;
		private DataColumn mShipmentHouseColumn;
		private DataColumn mShipmentMasterUcrColumn;
		private DataColumn mShipmentVoyageColumn;
		private DataColumn mShipmentReferenceColumn;
		private DataColumn mShipmentAirCarrierIDColumn;
		private DataColumn mOceanCarrierIDColumn;
		private DataColumn mCommunityTransitCodeColumn;
		private DataColumn mCommunityTransitDescriptionColumn;
		private DataColumn mConsigneeNameColumn;
		private DataColumn mCustomerNameColumn;
		private DataColumn mConsignorNameColumn;
		private DataColumn mShipmentOceanCarrierCodeColumn;
		private DataColumn mShipmentOceanCarrierNameColumn;
		private DataColumn mShipmentAirCarrierCodeColumn;
		private DataColumn mOriginCodeColumn;
		private DataColumn mOriginIataPortCodeColumn;
		private DataColumn mOriginNameColumn;
		private DataColumn mDestinationCodeColumn;
		private DataColumn mDestinationIataPortCodeColumn;
		private DataColumn mDestinationNameColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mCreatedByColumn;
		
		public ListJobHeaderViewObjectDataTable() {
		}
		
		protected ListJobHeaderViewObjectDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}
		
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new ListJobHeaderViewObject(pRowBuilder);
		}
		
		protected override Type GetRowType() {
			return typeof(ListJobHeaderViewObject);
		}
		
		public override string DataSourceKeyName {
			get { return "default"; }
		}
		
		#region PropertyAccessors
		
		/// <summary>
		/// Gets the DataColumn object for the JobHeaderID property.
		/// </summary>
		public DataColumn JobHeaderIDColumn {
			get {
				if ( mJobHeaderIDColumn != null ) {
					return mJobHeaderIDColumn;
				}
				mJobHeaderIDColumn = base.GetColumn("JobHeaderID", true);

				return mJobHeaderIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the JobTypeID property.
		/// </summary>
		public DataColumn JobTypeIDColumn {
			get {
				if ( mJobTypeIDColumn != null ) {
					return mJobTypeIDColumn;
				}
				mJobTypeIDColumn = base.GetColumn("JobTypeID", true);

				return mJobTypeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the JobTypeDescription property.
		/// </summary>
		public DataColumn JobTypeDescriptionColumn {
			get {
				if ( mJobTypeDescriptionColumn != null ) {
					return mJobTypeDescriptionColumn;
				}
				mJobTypeDescriptionColumn = base.GetColumn("JobTypeDescription", true);

				return mJobTypeDescriptionColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the CustomerAccountID property.
		/// </summary>
		public DataColumn CustomerAccountIDColumn {
			get {
				if ( mCustomerAccountIDColumn != null ) {
					return mCustomerAccountIDColumn;
				}
				mCustomerAccountIDColumn = base.GetColumn("CustomerAccountID", true);

				return mCustomerAccountIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ConsignorAccountID property.
		/// </summary>
		public DataColumn ConsignorAccountIDColumn {
			get {
				if ( mConsignorAccountIDColumn != null ) {
					return mConsignorAccountIDColumn;
				}
				mConsignorAccountIDColumn = base.GetColumn("ConsignorAccountID", true);

				return mConsignorAccountIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ConsigneeAccountID property.
		/// </summary>
		public DataColumn ConsigneeAccountIDColumn {
			get {
				if ( mConsigneeAccountIDColumn != null ) {
					return mConsigneeAccountIDColumn;
				}
				mConsigneeAccountIDColumn = base.GetColumn("ConsigneeAccountID", true);

				return mConsigneeAccountIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the OriginUnLocationID property.
		/// </summary>
		public DataColumn OriginUnLocationIDColumn {
			get {
				if ( mOriginUnLocationIDColumn != null ) {
					return mOriginUnLocationIDColumn;
				}
				mOriginUnLocationIDColumn = base.GetColumn("OriginUnLocationID", true);

				return mOriginUnLocationIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the DestinationUnLocationID property.
		/// </summary>
		public DataColumn DestinationUnLocationIDColumn {
			get {
				if ( mDestinationUnLocationIDColumn != null ) {
					return mDestinationUnLocationIDColumn;
				}
				mDestinationUnLocationIDColumn = base.GetColumn("DestinationUnLocationID", true);

				return mDestinationUnLocationIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the JobReference property.
		/// </summary>
		public DataColumn JobReferenceColumn {
			get {
				if ( mJobReferenceColumn != null ) {
					return mJobReferenceColumn;
				}
				mJobReferenceColumn = base.GetColumn("JobReference", true);

				return mJobReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the Packages property.
		/// </summary>
		public DataColumn PackagesColumn {
			get {
				if ( mPackagesColumn != null ) {
					return mPackagesColumn;
				}
				mPackagesColumn = base.GetColumn("Packages", true);

				return mPackagesColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the GrossWeight property.
		/// </summary>
		public DataColumn GrossWeightColumn {
			get {
				if ( mGrossWeightColumn != null ) {
					return mGrossWeightColumn;
				}
				mGrossWeightColumn = base.GetColumn("GrossWeight", true);

				return mGrossWeightColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the GoodsDescription property.
		/// </summary>
		public DataColumn GoodsDescriptionColumn {
			get {
				if ( mGoodsDescriptionColumn != null ) {
					return mGoodsDescriptionColumn;
				}
				mGoodsDescriptionColumn = base.GetColumn("GoodsDescription", true);

				return mGoodsDescriptionColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the UniqueConsignmentReference property.
		/// </summary>
		public DataColumn UniqueConsignmentReferenceColumn {
			get {
				if ( mUniqueConsignmentReferenceColumn != null ) {
					return mUniqueConsignmentReferenceColumn;
				}
				mUniqueConsignmentReferenceColumn = base.GetColumn("UniqueConsignmentReference", true);

				return mUniqueConsignmentReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the CommunityTransitID property.
		/// </summary>
		public DataColumn CommunityTransitIDColumn {
			get {
				if ( mCommunityTransitIDColumn != null ) {
					return mCommunityTransitIDColumn;
				}
				mCommunityTransitIDColumn = base.GetColumn("CommunityTransitID", true);

				return mCommunityTransitIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the Finalised property.
		/// </summary>
		public DataColumn FinalisedColumn {
			get {
				if ( mFinalisedColumn != null ) {
					return mFinalisedColumn;
				}
				mFinalisedColumn = base.GetColumn("Finalised", true);

				return mFinalisedColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ShipmentID property.
		/// </summary>
		public DataColumn ShipmentIDColumn {
			get {
				if ( mShipmentIDColumn != null ) {
					return mShipmentIDColumn;
				}
				mShipmentIDColumn = base.GetColumn("ShipmentID", true);

				return mShipmentIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the IsDeleted property.
		/// </summary>
		public DataColumn IsDeletedColumn {
			get {
				if ( mIsDeletedColumn != null ) {
					return mIsDeletedColumn;
				}
				mIsDeletedColumn = base.GetColumn("IsDeleted", true);

				return mIsDeletedColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ModifiedOn property.
		/// </summary>
		public DataColumn ModifiedOnColumn {
			get {
				if ( mModifiedOnColumn != null ) {
					return mModifiedOnColumn;
				}
				mModifiedOnColumn = base.GetColumn("ModifiedOn", true);

				return mModifiedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the CreatedOn property.
		/// </summary>
		public DataColumn CreatedOnColumn {
			get {
				if ( mCreatedOnColumn != null ) {
					return mCreatedOnColumn;
				}
				mCreatedOnColumn = base.GetColumn("CreatedOn", true);

				return mCreatedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the JobReferenceCode property.
		/// </summary>
		public DataColumn JobReferenceCodeColumn {
			get {
				if ( mJobReferenceCodeColumn != null ) {
					return mJobReferenceCodeColumn;
				}
				mJobReferenceCodeColumn = base.GetColumn("JobReferenceCode", true);

				return mJobReferenceCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the BuilderKey property.
		/// </summary>
		public DataColumn BuilderKeyColumn {
			get {
				if ( mBuilderKeyColumn != null ) {
					return mBuilderKeyColumn;
				}
				mBuilderKeyColumn = base.GetColumn("BuilderKey", true);

				return mBuilderKeyColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the IsImport property.
		/// </summary>
		public DataColumn IsImportColumn {
			get {
				if ( mIsImportColumn != null ) {
					return mIsImportColumn;
				}
				mIsImportColumn = base.GetColumn("IsImport", true);

				return mIsImportColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the IsExport property.
		/// </summary>
		public DataColumn IsExportColumn {
			get {
				if ( mIsExportColumn != null ) {
					return mIsExportColumn;
				}
				mIsExportColumn = base.GetColumn("IsExport", true);

				return mIsExportColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the OfflineEntryUcr property.
		/// </summary>
		public DataColumn OfflineEntryUcrColumn {
			get {
				if ( mOfflineEntryUcrColumn != null ) {
					return mOfflineEntryUcrColumn;
				}
				mOfflineEntryUcrColumn = base.GetColumn("OfflineEntryUcr", true);

				return mOfflineEntryUcrColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the OfflineEntryUcrPartNumber property.
		/// </summary>
		public DataColumn OfflineEntryUcrPartNumberColumn {
			get {
				if ( mOfflineEntryUcrPartNumberColumn != null ) {
					return mOfflineEntryUcrPartNumberColumn;
				}
				mOfflineEntryUcrPartNumberColumn = base.GetColumn("OfflineEntryUcrPartNumber", true);

				return mOfflineEntryUcrPartNumberColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the AgentInventoryID property.
		/// </summary>
		public DataColumn AgentInventoryIDColumn {
			get {
				if ( mAgentInventoryIDColumn != null ) {
					return mAgentInventoryIDColumn;
				}
				mAgentInventoryIDColumn = base.GetColumn("AgentInventoryID", true);

				return mAgentInventoryIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the DeclarationUcr property.
		/// </summary>
		public DataColumn DeclarationUcrColumn {
			get {
				if ( mDeclarationUcrColumn != null ) {
					return mDeclarationUcrColumn;
				}
				mDeclarationUcrColumn = base.GetColumn("DeclarationUcr", true);

				return mDeclarationUcrColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the DeclartionUcrPartNumber property.
		/// </summary>
		public DataColumn DeclartionUcrPartNumberColumn {
			get {
				if ( mDeclartionUcrPartNumberColumn != null ) {
					return mDeclartionUcrPartNumberColumn;
				}
				mDeclartionUcrPartNumberColumn = base.GetColumn("DeclartionUcrPartNumber", true);

				return mDeclartionUcrPartNumberColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the AgentInventoryAirCarrier property.
		/// </summary>
		public DataColumn AgentInventoryAirCarrierColumn {
			get {
				if ( mAgentInventoryAirCarrierColumn != null ) {
					return mAgentInventoryAirCarrierColumn;
				}
				mAgentInventoryAirCarrierColumn = base.GetColumn("AgentInventoryAirCarrier", true);

				return mAgentInventoryAirCarrierColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the AgentInventoryAirCarrierCode property.
		/// </summary>
		public DataColumn AgentInventoryAirCarrierCodeColumn {
			get {
				if ( mAgentInventoryAirCarrierCodeColumn != null ) {
					return mAgentInventoryAirCarrierCodeColumn;
				}
				mAgentInventoryAirCarrierCodeColumn = base.GetColumn("AgentInventoryAirCarrierCode", true);

				return mAgentInventoryAirCarrierCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the AgentInventoryFlightNumber property.
		/// </summary>
		public DataColumn AgentInventoryFlightNumberColumn {
			get {
				if ( mAgentInventoryFlightNumberColumn != null ) {
					return mAgentInventoryFlightNumberColumn;
				}
				mAgentInventoryFlightNumberColumn = base.GetColumn("AgentInventoryFlightNumber", true);

				return mAgentInventoryFlightNumberColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the AgentInventoryFlightDate property.
		/// </summary>
		public DataColumn AgentInventoryFlightDateColumn {
			get {
				if ( mAgentInventoryFlightDateColumn != null ) {
					return mAgentInventoryFlightDateColumn;
				}
				mAgentInventoryFlightDateColumn = base.GetColumn("AgentInventoryFlightDate", true);

				return mAgentInventoryFlightDateColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the AirWaybillPrefix property.
		/// </summary>
		public DataColumn AirWaybillPrefixColumn {
			get {
				if ( mAirWaybillPrefixColumn != null ) {
					return mAirWaybillPrefixColumn;
				}
				mAirWaybillPrefixColumn = base.GetColumn("AirWaybillPrefix", true);

				return mAirWaybillPrefixColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the AirWaybillMaster property.
		/// </summary>
		public DataColumn AirWaybillMasterColumn {
			get {
				if ( mAirWaybillMasterColumn != null ) {
					return mAirWaybillMasterColumn;
				}
				mAirWaybillMasterColumn = base.GetColumn("AirWaybillMaster", true);

				return mAirWaybillMasterColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the AirWaybillHouse property.
		/// </summary>
		public DataColumn AirWaybillHouseColumn {
			get {
				if ( mAirWaybillHouseColumn != null ) {
					return mAirWaybillHouseColumn;
				}
				mAirWaybillHouseColumn = base.GetColumn("AirWaybillHouse", true);

				return mAirWaybillHouseColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the AirWaybillSplitReference property.
		/// </summary>
		public DataColumn AirWaybillSplitReferenceColumn {
			get {
				if ( mAirWaybillSplitReferenceColumn != null ) {
					return mAirWaybillSplitReferenceColumn;
				}
				mAirWaybillSplitReferenceColumn = base.GetColumn("AirWaybillSplitReference", true);

				return mAirWaybillSplitReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the CustomsAuthorisationReference property.
		/// </summary>
		public DataColumn CustomsAuthorisationReferenceColumn {
			get {
				if ( mCustomsAuthorisationReferenceColumn != null ) {
					return mCustomsAuthorisationReferenceColumn;
				}
				mCustomsAuthorisationReferenceColumn = base.GetColumn("CustomsAuthorisationReference", true);

				return mCustomsAuthorisationReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ShipmentFlightNumber property.
		/// </summary>
		public DataColumn ShipmentFlightNumberColumn {
			get {
				if ( mShipmentFlightNumberColumn != null ) {
					return mShipmentFlightNumberColumn;
				}
				mShipmentFlightNumberColumn = base.GetColumn("ShipmentFlightNumber", true);

				return mShipmentFlightNumberColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ShipmentDate property.
		/// </summary>
		public DataColumn ShipmentDateColumn {
			get {
				if ( mShipmentDateColumn != null ) {
					return mShipmentDateColumn;
				}
				mShipmentDateColumn = base.GetColumn("ShipmentDate", true);

				return mShipmentDateColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ShipmentMaster property.
		/// </summary>
		public DataColumn ShipmentMasterColumn {
			get {
				if ( mShipmentMasterColumn != null ) {
					return mShipmentMasterColumn;
				}
				mShipmentMasterColumn = base.GetColumn("ShipmentMaster", true);

				return mShipmentMasterColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ShipmentHouse property.
		/// </summary>
		public DataColumn ShipmentHouseColumn {
			get {
				if ( mShipmentHouseColumn != null ) {
					return mShipmentHouseColumn;
				}
				mShipmentHouseColumn = base.GetColumn("ShipmentHouse", true);

				return mShipmentHouseColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ShipmentMasterUcr property.
		/// </summary>
		public DataColumn ShipmentMasterUcrColumn {
			get {
				if ( mShipmentMasterUcrColumn != null ) {
					return mShipmentMasterUcrColumn;
				}
				mShipmentMasterUcrColumn = base.GetColumn("ShipmentMasterUcr", true);

				return mShipmentMasterUcrColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ShipmentVoyage property.
		/// </summary>
		public DataColumn ShipmentVoyageColumn {
			get {
				if ( mShipmentVoyageColumn != null ) {
					return mShipmentVoyageColumn;
				}
				mShipmentVoyageColumn = base.GetColumn("ShipmentVoyage", true);

				return mShipmentVoyageColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ShipmentReference property.
		/// </summary>
		public DataColumn ShipmentReferenceColumn {
			get {
				if ( mShipmentReferenceColumn != null ) {
					return mShipmentReferenceColumn;
				}
				mShipmentReferenceColumn = base.GetColumn("ShipmentReference", true);

				return mShipmentReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ShipmentAirCarrierID property.
		/// </summary>
		public DataColumn ShipmentAirCarrierIDColumn {
			get {
				if ( mShipmentAirCarrierIDColumn != null ) {
					return mShipmentAirCarrierIDColumn;
				}
				mShipmentAirCarrierIDColumn = base.GetColumn("ShipmentAirCarrierID", true);

				return mShipmentAirCarrierIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the OceanCarrierID property.
		/// </summary>
		public DataColumn OceanCarrierIDColumn {
			get {
				if ( mOceanCarrierIDColumn != null ) {
					return mOceanCarrierIDColumn;
				}
				mOceanCarrierIDColumn = base.GetColumn("OceanCarrierID", true);

				return mOceanCarrierIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the CommunityTransitCode property.
		/// </summary>
		public DataColumn CommunityTransitCodeColumn {
			get {
				if ( mCommunityTransitCodeColumn != null ) {
					return mCommunityTransitCodeColumn;
				}
				mCommunityTransitCodeColumn = base.GetColumn("CommunityTransitCode", true);

				return mCommunityTransitCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the CommunityTransitDescription property.
		/// </summary>
		public DataColumn CommunityTransitDescriptionColumn {
			get {
				if ( mCommunityTransitDescriptionColumn != null ) {
					return mCommunityTransitDescriptionColumn;
				}
				mCommunityTransitDescriptionColumn = base.GetColumn("CommunityTransitDescription", true);

				return mCommunityTransitDescriptionColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ConsigneeName property.
		/// </summary>
		public DataColumn ConsigneeNameColumn {
			get {
				if ( mConsigneeNameColumn != null ) {
					return mConsigneeNameColumn;
				}
				mConsigneeNameColumn = base.GetColumn("ConsigneeName", true);

				return mConsigneeNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the CustomerName property.
		/// </summary>
		public DataColumn CustomerNameColumn {
			get {
				if ( mCustomerNameColumn != null ) {
					return mCustomerNameColumn;
				}
				mCustomerNameColumn = base.GetColumn("CustomerName", true);

				return mCustomerNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ConsignorName property.
		/// </summary>
		public DataColumn ConsignorNameColumn {
			get {
				if ( mConsignorNameColumn != null ) {
					return mConsignorNameColumn;
				}
				mConsignorNameColumn = base.GetColumn("ConsignorName", true);

				return mConsignorNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ShipmentOceanCarrierCode property.
		/// </summary>
		public DataColumn ShipmentOceanCarrierCodeColumn {
			get {
				if ( mShipmentOceanCarrierCodeColumn != null ) {
					return mShipmentOceanCarrierCodeColumn;
				}
				mShipmentOceanCarrierCodeColumn = base.GetColumn("ShipmentOceanCarrierCode", true);

				return mShipmentOceanCarrierCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ShipmentOceanCarrierName property.
		/// </summary>
		public DataColumn ShipmentOceanCarrierNameColumn {
			get {
				if ( mShipmentOceanCarrierNameColumn != null ) {
					return mShipmentOceanCarrierNameColumn;
				}
				mShipmentOceanCarrierNameColumn = base.GetColumn("ShipmentOceanCarrierName", true);

				return mShipmentOceanCarrierNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ShipmentAirCarrierCode property.
		/// </summary>
		public DataColumn ShipmentAirCarrierCodeColumn {
			get {
				if ( mShipmentAirCarrierCodeColumn != null ) {
					return mShipmentAirCarrierCodeColumn;
				}
				mShipmentAirCarrierCodeColumn = base.GetColumn("ShipmentAirCarrierCode", true);

				return mShipmentAirCarrierCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the OriginCode property.
		/// </summary>
		public DataColumn OriginCodeColumn {
			get {
				if ( mOriginCodeColumn != null ) {
					return mOriginCodeColumn;
				}
				mOriginCodeColumn = base.GetColumn("OriginCode", true);

				return mOriginCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the OriginIataPortCode property.
		/// </summary>
		public DataColumn OriginIataPortCodeColumn {
			get {
				if ( mOriginIataPortCodeColumn != null ) {
					return mOriginIataPortCodeColumn;
				}
				mOriginIataPortCodeColumn = base.GetColumn("OriginIataPortCode", true);

				return mOriginIataPortCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the OriginName property.
		/// </summary>
		public DataColumn OriginNameColumn {
			get {
				if ( mOriginNameColumn != null ) {
					return mOriginNameColumn;
				}
				mOriginNameColumn = base.GetColumn("OriginName", true);

				return mOriginNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the DestinationCode property.
		/// </summary>
		public DataColumn DestinationCodeColumn {
			get {
				if ( mDestinationCodeColumn != null ) {
					return mDestinationCodeColumn;
				}
				mDestinationCodeColumn = base.GetColumn("DestinationCode", true);

				return mDestinationCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the DestinationIataPortCode property.
		/// </summary>
		public DataColumn DestinationIataPortCodeColumn {
			get {
				if ( mDestinationIataPortCodeColumn != null ) {
					return mDestinationIataPortCodeColumn;
				}
				mDestinationIataPortCodeColumn = base.GetColumn("DestinationIataPortCode", true);

				return mDestinationIataPortCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the DestinationName property.
		/// </summary>
		public DataColumn DestinationNameColumn {
			get {
				if ( mDestinationNameColumn != null ) {
					return mDestinationNameColumn;
				}
				mDestinationNameColumn = base.GetColumn("DestinationName", true);

				return mDestinationNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the ModifiedBy property.
		/// </summary>
		public DataColumn ModifiedByColumn {
			get {
				if ( mModifiedByColumn != null ) {
					return mModifiedByColumn;
				}
				mModifiedByColumn = base.GetColumn("ModifiedBy", true);

				return mModifiedByColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the CreatedBy property.
		/// </summary>
		public DataColumn CreatedByColumn {
			get {
				if ( mCreatedByColumn != null ) {
					return mCreatedByColumn;
				}
				mCreatedByColumn = base.GetColumn("CreatedBy", true);

				return mCreatedByColumn;
			}
		}
		
		/// <summary>
		/// Creates the table mapping info for this table.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo info = new RdbTableMappingInfo(this);
	        info.SourceOwnerName = "Job";
	        info.SourceTableName = "ListJobHeaderView";
	        info.ConcurrencyColumnName = "";
	        info.SourceColumnNames = "*";
			DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
			mappings.Clear();
			mappings.Add("JobHeaderID", "JobHeaderID");
			mappings.Add("JobTypeID", "JobTypeID");
			mappings.Add("JobTypeDescription", "JobTypeDescription");
			mappings.Add("CustomerAccountID", "CustomerAccountID");
			mappings.Add("ConsignorAccountID", "ConsignorAccountID");
			mappings.Add("ConsigneeAccountID", "ConsigneeAccountID");
			mappings.Add("OriginUnLocationID", "OriginUnLocationID");
			mappings.Add("DestinationUnLocationID", "DestinationUnLocationID");
			mappings.Add("JobReference", "JobReference");
			mappings.Add("Packages", "Packages");
			mappings.Add("GrossWeight", "GrossWeight");
			mappings.Add("GoodsDescription", "GoodsDescription");
			mappings.Add("UniqueConsignmentReference", "UniqueConsignmentReference");
			mappings.Add("CommunityTransitID", "CommunityTransitID");
			mappings.Add("Finalised", "Finalised");
			mappings.Add("ShipmentID", "ShipmentID");
			mappings.Add("IsDeleted", "IsDeleted");
			mappings.Add("ModifiedOn", "ModifiedOn");
			mappings.Add("CreatedOn", "CreatedOn");
			mappings.Add("JobReferenceCode", "JobReferenceCode");
			mappings.Add("BuilderKey", "BuilderKey");
			mappings.Add("IsImport", "IsImport");
			mappings.Add("IsExport", "IsExport");
			mappings.Add("OfflineEntryUcr", "OfflineEntryUcr");
			mappings.Add("OfflineEntryUcrPartNumber", "OfflineEntryUcrPartNumber");
			mappings.Add("AgentInventoryID", "AgentInventoryID");
			mappings.Add("DeclarationUcr", "DeclarationUcr");
			mappings.Add("DeclartionUcrPartNumber", "DeclartionUcrPartNumber");
			mappings.Add("AgentInventoryAirCarrier", "AgentInventoryAirCarrier");
			mappings.Add("AgentInventoryAirCarrierCode", "AgentInventoryAirCarrierCode");
			mappings.Add("AgentInventoryFlightNumber", "AgentInventoryFlightNumber");
			mappings.Add("AgentInventoryFlightDate", "AgentInventoryFlightDate");
			mappings.Add("AirWaybillPrefix", "AirWaybillPrefix");
			mappings.Add("AirWaybillMaster", "AirWaybillMaster");
			mappings.Add("AirWaybillHouse", "AirWaybillHouse");
			mappings.Add("AirWaybillSplitReference", "AirWaybillSplitReference");
			mappings.Add("CustomsAuthorisationReference", "CustomsAuthorisationReference");
			mappings.Add("ShipmentFlightNumber", "ShipmentFlightNumber");
			mappings.Add("ShipmentDate", "ShipmentDate");
			mappings.Add("ShipmentMaster", "ShipmentMaster");
			mappings.Add("ShipmentHouse", "ShipmentHouse");
			mappings.Add("ShipmentMasterUcr", "ShipmentMasterUcr");
			mappings.Add("ShipmentVoyage", "ShipmentVoyage");
			mappings.Add("ShipmentReference", "ShipmentReference");
			mappings.Add("ShipmentAirCarrierID", "ShipmentAirCarrierID");
			mappings.Add("OceanCarrierID", "OceanCarrierID");
			mappings.Add("CommunityTransitCode", "CommunityTransitCode");
			mappings.Add("CommunityTransitDescription", "CommunityTransitDescription");
			mappings.Add("ConsigneeName", "ConsigneeName");
			mappings.Add("CustomerName", "CustomerName");
			mappings.Add("ConsignorName", "ConsignorName");
			mappings.Add("ShipmentOceanCarrierCode", "ShipmentOceanCarrierCode");
			mappings.Add("ShipmentOceanCarrierName", "ShipmentOceanCarrierName");
			mappings.Add("ShipmentAirCarrierCode", "ShipmentAirCarrierCode");
			mappings.Add("OriginCode", "OriginCode");
			mappings.Add("OriginIataPortCode", "OriginIataPortCode");
			mappings.Add("OriginName", "OriginName");
			mappings.Add("DestinationCode", "DestinationCode");
			mappings.Add("DestinationIataPortCode", "DestinationIataPortCode");
			mappings.Add("DestinationName", "DestinationName");
			mappings.Add("ModifiedBy", "ModifiedBy");
			mappings.Add("CreatedBy", "CreatedBy");
	        return info;
		}
		
		/// <summary>
		/// Update the table mapping information for this table.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		
		/// <summary>
		/// Initializes the column properties.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			JobHeaderIDColumn.Caption = "JobHeaderID";
			JobTypeIDColumn.Caption = "JobTypeID";
			JobTypeDescriptionColumn.Caption = "JobTypeDescription";
			CustomerAccountIDColumn.Caption = "CustomerAccountID";
			ConsignorAccountIDColumn.Caption = "ConsignorAccountID";
			ConsigneeAccountIDColumn.Caption = "ConsigneeAccountID";
			OriginUnLocationIDColumn.Caption = "OriginUnLocationID";
			DestinationUnLocationIDColumn.Caption = "DestinationUnLocationID";
			JobReferenceColumn.Caption = "JobReference";
			PackagesColumn.Caption = "Packages";
			GrossWeightColumn.Caption = "GrossWeight";
			GoodsDescriptionColumn.Caption = "GoodsDescription";
			UniqueConsignmentReferenceColumn.Caption = "UniqueConsignmentReference";
			CommunityTransitIDColumn.Caption = "CommunityTransitID";
			FinalisedColumn.Caption = "Finalised";
			ShipmentIDColumn.Caption = "ShipmentID";
			IsDeletedColumn.Caption = "IsDeleted";
			ModifiedOnColumn.Caption = "ModifiedOn";
			CreatedOnColumn.Caption = "CreatedOn";
			JobReferenceCodeColumn.Caption = "JobReferenceCode";
			BuilderKeyColumn.Caption = "BuilderKey";
			IsImportColumn.Caption = "IsImport";
			IsExportColumn.Caption = "IsExport";
			OfflineEntryUcrColumn.Caption = "OfflineEntryUcr";
			OfflineEntryUcrPartNumberColumn.Caption = "OfflineEntryUcrPartNumber";
			AgentInventoryIDColumn.Caption = "AgentInventoryID";
			DeclarationUcrColumn.Caption = "DeclarationUcr";
			DeclartionUcrPartNumberColumn.Caption = "DeclartionUcrPartNumber";
			AgentInventoryAirCarrierColumn.Caption = "AgentInventoryAirCarrier";
			AgentInventoryAirCarrierCodeColumn.Caption = "AgentInventoryAirCarrierCode";
			AgentInventoryFlightNumberColumn.Caption = "AgentInventoryFlightNumber";
			AgentInventoryFlightDateColumn.Caption = "AgentInventoryFlightDate";
			AirWaybillPrefixColumn.Caption = "AirWaybillPrefix";
			AirWaybillMasterColumn.Caption = "AirWaybillMaster";
			AirWaybillHouseColumn.Caption = "AirWaybillHouse";
			AirWaybillSplitReferenceColumn.Caption = "AirWaybillSplitReference";
			CustomsAuthorisationReferenceColumn.Caption = "CustomsAuthorisationReference";
			ShipmentFlightNumberColumn.Caption = "ShipmentFlightNumber";
			ShipmentDateColumn.Caption = "ShipmentDate";
			ShipmentMasterColumn.Caption = "ShipmentMaster";
			ShipmentHouseColumn.Caption = "ShipmentHouse";
			ShipmentMasterUcrColumn.Caption = "ShipmentMasterUcr";
			ShipmentVoyageColumn.Caption = "ShipmentVoyage";
			ShipmentReferenceColumn.Caption = "ShipmentReference";
			ShipmentAirCarrierIDColumn.Caption = "ShipmentAirCarrierID";
			OceanCarrierIDColumn.Caption = "OceanCarrierID";
			CommunityTransitCodeColumn.Caption = "CommunityTransitCode";
			CommunityTransitDescriptionColumn.Caption = "CommunityTransitDescription";
			ConsigneeNameColumn.Caption = "ConsigneeName";
			CustomerNameColumn.Caption = "CustomerName";
			ConsignorNameColumn.Caption = "ConsignorName";
			ShipmentOceanCarrierCodeColumn.Caption = "ShipmentOceanCarrierCode";
			ShipmentOceanCarrierNameColumn.Caption = "ShipmentOceanCarrierName";
			ShipmentAirCarrierCodeColumn.Caption = "ShipmentAirCarrierCode";
			OriginCodeColumn.Caption = "OriginCode";
			OriginIataPortCodeColumn.Caption = "OriginIataPortCode";
			OriginNameColumn.Caption = "OriginName";
			DestinationCodeColumn.Caption = "DestinationCode";
			DestinationIataPortCodeColumn.Caption = "DestinationIataPortCode";
			DestinationNameColumn.Caption = "DestinationName";
			ModifiedByColumn.Caption = "ModifiedBy";
			CreatedByColumn.Caption = "CreatedBy";
		}
		#endregion PropertyAccessors
	}
}
