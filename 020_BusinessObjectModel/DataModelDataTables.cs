/*
 * Defines a typed DataTable for delivery-note rows that ties each of its 41 columns to a
 * same-named column of the Transportation.DeliveryNote source table. Row creation goes through the
 * two DataTable overrides to the DeliveryNote row type, so rows this table creates are of that
 * type. Column objects are looked up lazily: each accessor calls GetColumn and keeps the result in
 * its matching m...Column field for later reads. CreateTableMappingInfo builds the mapping from
 * source names to table column names. InitColumnProperties runs the base setup and then gives
 * every column a caption through those same accessors.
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
	[Serializable, BindingBrowsable( false)]
	public class DeliveryNoteDataTable : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObjectDataTable, IRdbTable {
		/// <summary>
		/// Cache for the column object returned by DeliveryNoteIDColumn. Like the 40 fields after
		/// it, it stays null until its accessor first gets a non-null value from GetColumn; after
		/// that the accessor returns it without another lookup.
		/// </summary>
		private DataColumn mDeliveryNoteIDColumn;
		private DataColumn mConsigneeIDColumn;
		private DataColumn mConsignorIDColumn;
		private DataColumn mDriverDetailIDColumn;
		private DataColumn mSiteIDColumn;
		private DataColumn mOriginIDColumn;
		private DataColumn mDestinationIDColumn;
		private DataColumn mReferenceColumn;
		private DataColumn mDriverNameColumn;
		private DataColumn mDriverIdentityColumn;
		private DataColumn mVehicleRegistrationColumn;
		private DataColumn mDeliveryDateColumn;
		private DataColumn mDeliveryTimeColumn;
		private DataColumn mCustomerReferenceColumn;
		private DataColumn mTransportCompanyColumn;
		private DataColumn mSuppressConsigneeDetailsColumn;
		private DataColumn mSuppressShipperDetailsColumn;
		private DataColumn mPrintDriverPhotographColumn;
		private DataColumn mGoodsDescriptionColumn;
		private DataColumn mPackagesAndMarksColumn;
		private DataColumn mNumberOfPackagesColumn;
		private DataColumn mGrossWeightColumn;
		private DataColumn mOtherInformationColumn;
		private DataColumn mMasterColumn;
		private DataColumn mHouseColumn;
		private DataColumn mSplitColumn;
		private DataColumn mTransportDetailsColumn;
		private DataColumn mDeliverToNameColumn;
		private DataColumn mDeliverToStreet1Column;
		private DataColumn mDeliverToStreet2Column;
		private DataColumn mDeliverToStreet3Column;
		private DataColumn mDeliverToCityColumn;
		private DataColumn mDeliverToStateColumn;
		private DataColumn mDeliverToPostCodeColumn;
		private DataColumn mDeliverToCountryCodeColumn;
		private DataColumn mDeliverToCountryNameColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mPrintedOnColumn;
		/// <summary>
		/// The parameterless constructor adds nothing of its own. Columns are not resolved here but
		/// on first use of each accessor or in InitColumnProperties.
		/// </summary>
		public DeliveryNoteDataTable() {
		}


		/// <summary>
		/// Deserialization constructor for this [Serializable] DataTable subclass; it passes the
		/// stream data straight to the base. It assigns none of the cache fields, so they are null
		/// after the table is rebuilt and the accessors fill them again on first read.
		/// </summary>
		protected DeliveryNoteDataTable( SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}

		/// <summary>
		/// DataTable calls this whenever it creates a row, for example from NewRow, so every row
		/// from this table is a DeliveryNote built on the supplied builder. It has to stay
		/// consistent with the type reported by GetRowType below.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new DeliveryNote( pRowBuilder);
		}

		/// <summary>
		/// Reports the row type that DataTable uses when it allocates typed row arrays. If this
		/// returned a type other than the one NewRowFromBuilder creates, those arrays could not
		/// hold the rows.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(CYRETIX.Sequoia.BusinessObjectModel.DeliveryNote);
		}

		/// <summary>
		/// Returns the fixed key "default" whenever the base class asks this table for its data
		/// source key.
		/// </summary>
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}

		/// <summary>
		/// Worked example of the accessor pattern used by every column property below. The first
		/// read finds mDeliveryNoteIDColumn null, calls GetColumn("DeliveryNoteID", true) and
		/// stores the result. The second read sees a non-null field and returns it without calling
		/// GetColumn.
		/// </summary>
		public DataColumn DeliveryNoteIDColumn {
			get {
				if( mDeliveryNoteIDColumn != null)
					return mDeliveryNoteIDColumn;

				// The name string here is the same one used in CreateTableMappingInfo and in the
				// caption, and the three lists are kept separately, so a rename has to be made in
				// all three places. Every accessor in this class passes true as the second
				// argument.
				mDeliveryNoteIDColumn = GetColumn( "DeliveryNoteID", true);
				return mDeliveryNoteIDColumn;
			}
		}


		public DataColumn ConsigneeIDColumn {
			get {
				// If GetColumn yields null, the field stays null and the next read repeats the
				// lookup, so a missing column is never cached as missing.
				if( mConsigneeIDColumn != null)
					return mConsigneeIDColumn;

				mConsigneeIDColumn = GetColumn( "ConsigneeID", true);
				return mConsigneeIDColumn;
			}
		}


		public DataColumn ConsignorIDColumn {
			get {
				if( mConsignorIDColumn != null)
					return mConsignorIDColumn;

				mConsignorIDColumn = GetColumn( "ConsignorID", true);
				return mConsignorIDColumn;
			}
		}


		public DataColumn DriverDetailIDColumn {
			get {
				if( mDriverDetailIDColumn != null)
					return mDriverDetailIDColumn;

				mDriverDetailIDColumn = GetColumn( "DriverDetailID", true);
				return mDriverDetailIDColumn;
			}
		}


		public DataColumn SiteIDColumn {
			get {
				if( mSiteIDColumn != null)
					return mSiteIDColumn;

				mSiteIDColumn = GetColumn( "SiteID", true);
				return mSiteIDColumn;
			}
		}


		public DataColumn OriginIDColumn {
			get {
				if( mOriginIDColumn != null)
					return mOriginIDColumn;

				mOriginIDColumn = GetColumn( "OriginID", true);
				return mOriginIDColumn;
			}
		}


		public DataColumn DestinationIDColumn {
			get {
				if( mDestinationIDColumn != null)
					return mDestinationIDColumn;

				mDestinationIDColumn = GetColumn( "DestinationID", true);
				return mDestinationIDColumn;
			}
		}


		public DataColumn ReferenceColumn {
			get {
				if( mReferenceColumn != null)
					return mReferenceColumn;

				mReferenceColumn = GetColumn( "Reference", true);
				return mReferenceColumn;
			}
		}


		public DataColumn DriverNameColumn {
			get {
				if( mDriverNameColumn != null)
					return mDriverNameColumn;

				mDriverNameColumn = GetColumn( "DriverName", true);
				return mDriverNameColumn;
			}
		}


		public DataColumn DriverIdentityColumn {
			get {
				if( mDriverIdentityColumn != null)
					return mDriverIdentityColumn;

				mDriverIdentityColumn = GetColumn( "DriverIdentity", true);
				return mDriverIdentityColumn;
			}
		}


		public DataColumn VehicleRegistrationColumn {
			get {
				if( mVehicleRegistrationColumn != null)
					return mVehicleRegistrationColumn;

				mVehicleRegistrationColumn = GetColumn( "VehicleRegistration", true);
				return mVehicleRegistrationColumn;
			}
		}


		/// <summary>
		/// DeliveryDate and DeliveryTime are separate columns with separate caches and mappings.
		/// Code that needs both values must read each through its own accessor.
		/// </summary>
		public DataColumn DeliveryDateColumn {
			get {
				if( mDeliveryDateColumn != null)
					return mDeliveryDateColumn;

				mDeliveryDateColumn = GetColumn( "DeliveryDate", true);
				return mDeliveryDateColumn;
			}
		}


		public DataColumn DeliveryTimeColumn {
			get {
				if( mDeliveryTimeColumn != null)
					return mDeliveryTimeColumn;

				mDeliveryTimeColumn = GetColumn( "DeliveryTime", true);
				return mDeliveryTimeColumn;
			}
		}


		public DataColumn CustomerReferenceColumn {
			get {
				if( mCustomerReferenceColumn != null)
					return mCustomerReferenceColumn;

				mCustomerReferenceColumn = GetColumn( "CustomerReference", true);
				return mCustomerReferenceColumn;
			}
		}


		public DataColumn TransportCompanyColumn {
			get {
				if( mTransportCompanyColumn != null)
					return mTransportCompanyColumn;

				mTransportCompanyColumn = GetColumn( "TransportCompany", true);
				return mTransportCompanyColumn;
			}
		}


		public DataColumn SuppressConsigneeDetailsColumn {
			get {
				if( mSuppressConsigneeDetailsColumn != null)
					return mSuppressConsigneeDetailsColumn;

				mSuppressConsigneeDetailsColumn = GetColumn( "SuppressConsigneeDetails", true);
				return mSuppressConsigneeDetailsColumn;
			}
		}


		public DataColumn SuppressShipperDetailsColumn {
			get {
				if( mSuppressShipperDetailsColumn != null)
					return mSuppressShipperDetailsColumn;

				mSuppressShipperDetailsColumn = GetColumn( "SuppressShipperDetails", true);
				return mSuppressShipperDetailsColumn;
			}
		}


		public DataColumn PrintDriverPhotographColumn {
			get {
				if( mPrintDriverPhotographColumn != null)
					return mPrintDriverPhotographColumn;

				mPrintDriverPhotographColumn = GetColumn( "PrintDriverPhotograph", true);
				return mPrintDriverPhotographColumn;
			}
		}


		public DataColumn GoodsDescriptionColumn {
			get {
				if( mGoodsDescriptionColumn != null)
					return mGoodsDescriptionColumn;

				mGoodsDescriptionColumn = GetColumn( "GoodsDescription", true);
				return mGoodsDescriptionColumn;
			}
		}


		public DataColumn PackagesAndMarksColumn {
			get {
				if( mPackagesAndMarksColumn != null)
					return mPackagesAndMarksColumn;

				mPackagesAndMarksColumn = GetColumn( "PackagesAndMarks", true);
				return mPackagesAndMarksColumn;
			}
		}


		public DataColumn NumberOfPackagesColumn {
			get {
				if( mNumberOfPackagesColumn != null)
					return mNumberOfPackagesColumn;

				mNumberOfPackagesColumn = GetColumn( "NumberOfPackages", true);
				return mNumberOfPackagesColumn;
			}
		}


		public DataColumn GrossWeightColumn {
			get {
				if( mGrossWeightColumn != null)
					return mGrossWeightColumn;

				mGrossWeightColumn = GetColumn( "GrossWeight", true);
				return mGrossWeightColumn;
			}
		}


		public DataColumn OtherInformationColumn {
			get {
				if( mOtherInformationColumn != null)
					return mOtherInformationColumn;

				mOtherInformationColumn = GetColumn( "OtherInformation", true);
				return mOtherInformationColumn;
			}
		}


		public DataColumn MasterColumn {
			get {
				if( mMasterColumn != null)
					return mMasterColumn;

				mMasterColumn = GetColumn( "Master", true);
				return mMasterColumn;
			}
		}


		public DataColumn HouseColumn {
			get {
				if( mHouseColumn != null)
					return mHouseColumn;

				mHouseColumn = GetColumn( "House", true);
				return mHouseColumn;
			}
		}


		public DataColumn SplitColumn {
			get {
				if( mSplitColumn != null)
					return mSplitColumn;

				mSplitColumn = GetColumn( "Split", true);
				return mSplitColumn;
			}
		}


		public DataColumn TransportDetailsColumn {
			get {
				if( mTransportDetailsColumn != null)
					return mTransportDetailsColumn;

				mTransportDetailsColumn = GetColumn( "TransportDetails", true);
				return mTransportDetailsColumn;
			}
		}


		public DataColumn DeliverToNameColumn {
			get {
				if( mDeliverToNameColumn != null)
					return mDeliverToNameColumn;

				mDeliverToNameColumn = GetColumn( "DeliverToName", true);
				return mDeliverToNameColumn;
			}
		}


		/// <summary>
		/// The three street columns are numbered separately, each with its own field, accessor,
		/// mapping and caption. No collection links them.
		/// </summary>
		public DataColumn DeliverToStreet1Column {
			get {
				if( mDeliverToStreet1Column != null)
					return mDeliverToStreet1Column;

				mDeliverToStreet1Column = GetColumn( "DeliverToStreet1", true);
				return mDeliverToStreet1Column;
			}
		}


		public DataColumn DeliverToStreet2Column {
			get {
				if( mDeliverToStreet2Column != null)
					return mDeliverToStreet2Column;

				mDeliverToStreet2Column = GetColumn( "DeliverToStreet2", true);
				return mDeliverToStreet2Column;
			}
		}


		public DataColumn DeliverToStreet3Column {
			get {
				if( mDeliverToStreet3Column != null)
					return mDeliverToStreet3Column;

				mDeliverToStreet3Column = GetColumn( "DeliverToStreet3", true);
				return mDeliverToStreet3Column;
			}
		}


		public DataColumn DeliverToCityColumn {
			get {
				if( mDeliverToCityColumn != null)
					return mDeliverToCityColumn;

				mDeliverToCityColumn = GetColumn( "DeliverToCity", true);
				return mDeliverToCityColumn;
			}
		}


		public DataColumn DeliverToStateColumn {
			get {
				if( mDeliverToStateColumn != null)
					return mDeliverToStateColumn;

				mDeliverToStateColumn = GetColumn( "DeliverToState", true);
				return mDeliverToStateColumn;
			}
		}


		public DataColumn DeliverToPostCodeColumn {
			get {
				if( mDeliverToPostCodeColumn != null)
					return mDeliverToPostCodeColumn;

				mDeliverToPostCodeColumn = GetColumn( "DeliverToPostCode", true);
				return mDeliverToPostCodeColumn;
			}
		}


		public DataColumn DeliverToCountryCodeColumn {
			get {
				if( mDeliverToCountryCodeColumn != null)
					return mDeliverToCountryCodeColumn;

				mDeliverToCountryCodeColumn = GetColumn( "DeliverToCountryCode", true);
				return mDeliverToCountryCodeColumn;
			}
		}


		public DataColumn DeliverToCountryNameColumn {
			get {
				if( mDeliverToCountryNameColumn != null)
					return mDeliverToCountryNameColumn;

				mDeliverToCountryNameColumn = GetColumn( "DeliverToCountryName", true);
				return mDeliverToCountryNameColumn;
			}
		}


		public DataColumn CreatedOnColumn {
			get {
				if( mCreatedOnColumn != null)
					return mCreatedOnColumn;

				mCreatedOnColumn = GetColumn( "CreatedOn", true);
				return mCreatedOnColumn;
			}
		}


		public DataColumn CreatedByColumn {
			get {
				if( mCreatedByColumn != null)
					return mCreatedByColumn;

				mCreatedByColumn = GetColumn( "CreatedBy", true);
				return mCreatedByColumn;
			}
		}


		public DataColumn ModifiedOnColumn {
			get {
				if( mModifiedOnColumn != null)
					return mModifiedOnColumn;

				mModifiedOnColumn = GetColumn( "ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}


		public DataColumn ModifiedByColumn {
			get {
				if( mModifiedByColumn != null)
					return mModifiedByColumn;

				mModifiedByColumn = GetColumn( "ModifiedBy", true);
				return mModifiedByColumn;
			}
		}


		/// <summary>
		/// PrintedOnColumn is the last of the 41 accessors. A new column needs its own field, an
		/// accessor of this shape, a mapping line and a caption line to be handled like the rest.
		/// </summary>
		public DataColumn PrintedOnColumn {
			get {
				if( mPrintedOnColumn != null)
					return mPrintedOnColumn;

				mPrintedOnColumn = GetColumn( "PrintedOn", true);
				return mPrintedOnColumn;
			}
		}

		/// <summary>
		/// Builds a new mapping object for this table on each call. It points the object at the
		/// DeliveryNote table under the Transportation owner and then fills in the column name
		/// mappings.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo( this);
			tableMappingInfo.SourceOwnerName = "Transportation";
			tableMappingInfo.SourceTableName = "DeliveryNote";
			// The concurrency column name and source column list are set as fixed strings. How
			// they are interpreted is left to RdbTableMappingInfo.
			tableMappingInfo.ConcurrencyColumnName = "";
			tableMappingInfo.SourceColumnNames = "*";

			// This collection belongs to the mapping object's TableMapping, so the Clear and Add
			// calls below change that mapping directly.
			DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
			// Clearing first matters because DataColumnMappingCollection.Add throws an
			// ArgumentException when a source column name is already present. After Clear, the 41
			// adds below start from an empty collection, whatever the constructor placed there.
			columnMappings.Clear();
			// Each Add maps a source column name (first argument) to a DataTable column name
			// (second). Here the two names are identical, so source column DeliveryNoteID fills
			// table column DeliveryNoteID.
			columnMappings.Add( "DeliveryNoteID", "DeliveryNoteID");
			columnMappings.Add( "ConsigneeID", "ConsigneeID");
			columnMappings.Add( "ConsignorID", "ConsignorID");
			columnMappings.Add( "DriverDetailID", "DriverDetailID");
			columnMappings.Add( "SiteID", "SiteID");
			columnMappings.Add( "OriginID", "OriginID");
			columnMappings.Add( "DestinationID", "DestinationID");
			columnMappings.Add( "Reference", "Reference");
			columnMappings.Add( "DriverName", "DriverName");
			columnMappings.Add( "DriverIdentity", "DriverIdentity");
			columnMappings.Add( "VehicleRegistration", "VehicleRegistration");
			columnMappings.Add( "DeliveryDate", "DeliveryDate");
			columnMappings.Add( "DeliveryTime", "DeliveryTime");
			columnMappings.Add( "CustomerReference", "CustomerReference");
			columnMappings.Add( "TransportCompany", "TransportCompany");
			columnMappings.Add( "SuppressConsigneeDetails", "SuppressConsigneeDetails");
			columnMappings.Add( "SuppressShipperDetails", "SuppressShipperDetails");
			columnMappings.Add( "PrintDriverPhotograph", "PrintDriverPhotograph");
			columnMappings.Add( "GoodsDescription", "GoodsDescription");
			columnMappings.Add( "PackagesAndMarks", "PackagesAndMarks");
			columnMappings.Add( "NumberOfPackages", "NumberOfPackages");
			columnMappings.Add( "GrossWeight", "GrossWeight");
			columnMappings.Add( "OtherInformation", "OtherInformation");
			columnMappings.Add( "Master", "Master");
			columnMappings.Add( "House", "House");
			columnMappings.Add( "Split", "Split");
			columnMappings.Add( "TransportDetails", "TransportDetails");
			columnMappings.Add( "DeliverToName", "DeliverToName");
			columnMappings.Add( "DeliverToStreet1", "DeliverToStreet1");
			columnMappings.Add( "DeliverToStreet2", "DeliverToStreet2");
			columnMappings.Add( "DeliverToStreet3", "DeliverToStreet3");
			columnMappings.Add( "DeliverToCity", "DeliverToCity");
			columnMappings.Add( "DeliverToState", "DeliverToState");
			columnMappings.Add( "DeliverToPostCode", "DeliverToPostCode");
			columnMappings.Add( "DeliverToCountryCode", "DeliverToCountryCode");
			columnMappings.Add( "DeliverToCountryName", "DeliverToCountryName");
			// The last five mappings cover the CreatedOn, CreatedBy, ModifiedOn, ModifiedBy and
			// PrintedOn columns. They are mapped the same way as the data columns, and nothing in
			// this method treats them differently.
			columnMappings.Add( "CreatedOn", "CreatedOn");
			columnMappings.Add( "CreatedBy", "CreatedBy");
			columnMappings.Add( "ModifiedOn", "ModifiedOn");
			columnMappings.Add( "ModifiedBy", "ModifiedBy");
			columnMappings.Add( "PrintedOn", "PrintedOn");
			// The caller receives the fully populated object; nothing from it is stored in a field
			// of this class.
			return tableMappingInfo;
		}

		/// <summary>
		/// Adds no behaviour beyond the base implementation. This override is where mapping updates
		/// specific to this table would go.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Initialize DataTable properties
		/// </summary>
		public override void InitColumnProperties() {
			// The base setup runs first, so each caption assigned below replaces any caption the
			// base call set on the same column.
			base.InitColumnProperties();

			// Each line reads a column through its accessor, which also fills that column's cache
			// field. If an accessor returns null, the Caption assignment on that line throws a
			// NullReferenceException.
			DeliveryNoteIDColumn.Caption = "DeliveryNoteID";
			ConsigneeIDColumn.Caption = "ConsigneeID";
			ConsignorIDColumn.Caption = "ConsignorID";
			DriverDetailIDColumn.Caption = "DriverDetailID";
			SiteIDColumn.Caption = "SiteID";
			OriginIDColumn.Caption = "OriginID";
			DestinationIDColumn.Caption = "DestinationID";
			ReferenceColumn.Caption = "Reference";
			DriverNameColumn.Caption = "DriverName";
			DriverIdentityColumn.Caption = "DriverIdentity";
			VehicleRegistrationColumn.Caption = "VehicleRegistration";
			DeliveryDateColumn.Caption = "DeliveryDate";
			DeliveryTimeColumn.Caption = "DeliveryTime";
			CustomerReferenceColumn.Caption = "CustomerReference";
			TransportCompanyColumn.Caption = "TransportCompany";
			SuppressConsigneeDetailsColumn.Caption = "SuppressConsigneeDetails";
			SuppressShipperDetailsColumn.Caption = "SuppressShipperDetails";
			PrintDriverPhotographColumn.Caption = "PrintDriverPhotograph";
			GoodsDescriptionColumn.Caption = "GoodsDescription";
			PackagesAndMarksColumn.Caption = "PackagesAndMarks";
			NumberOfPackagesColumn.Caption = "NumberOfPackages";
			GrossWeightColumn.Caption = "GrossWeight";
			OtherInformationColumn.Caption = "OtherInformation";
			MasterColumn.Caption = "Master";
			HouseColumn.Caption = "House";
			SplitColumn.Caption = "Split";
			TransportDetailsColumn.Caption = "TransportDetails";
			DeliverToNameColumn.Caption = "DeliverToName";
			DeliverToStreet1Column.Caption = "DeliverToStreet1";
			DeliverToStreet2Column.Caption = "DeliverToStreet2";
			DeliverToStreet3Column.Caption = "DeliverToStreet3";
			DeliverToCityColumn.Caption = "DeliverToCity";
			DeliverToStateColumn.Caption = "DeliverToState";
			DeliverToPostCodeColumn.Caption = "DeliverToPostCode";
			DeliverToCountryCodeColumn.Caption = "DeliverToCountryCode";
			DeliverToCountryNameColumn.Caption = "DeliverToCountryName";
			CreatedOnColumn.Caption = "CreatedOn";
			CreatedByColumn.Caption = "CreatedBy";
			ModifiedOnColumn.Caption = "ModifiedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			// Every caption equals its column's name string exactly. Changing one here alters only
			// the display caption, not the mapping or the name passed to GetColumn.
			PrintedOnColumn.Caption = "PrintedOn";
		}
	}
}
