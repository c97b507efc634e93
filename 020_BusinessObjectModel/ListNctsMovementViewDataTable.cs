/*
 * Describes the in-memory table for the Ncts.ListNctsMovementView source, which has 24 columns.
 * Each column is exposed through a property that looks it up by name on first use and then caches
 * it in a field. Rows are created as ListNctsMovementView through the row-builder override.
 * CreateTableMappingInfo selects every source column and maps each of the 24 names to the same
 * name. InitColumnProperties runs the base setup, then sets each caption, which also fills every
 * cached column field.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using System;
using System.Data;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Retrieves list of all nctsmovement's.
	/// </summary>
	[
	global::System.Serializable()
	]
	[BindingBrowsable(false)]
	public partial class ListNctsMovementViewDataTable : CYRETIXBusinessObjectDataTable, global::FensaFen.Persistence.Rdb.IRdbTable
	{
		/// <summary>
		/// One cached column per mapped source column; each stays null until its property is first
		/// read, then holds the DataColumn found by name so later reads skip the lookup.
		/// </summary>
		private global::System.Data.DataColumn mMovementIDColumn;
		private global::System.Data.DataColumn mMovementReferenceColumn;
		private global::System.Data.DataColumn mLocalReferenceColumn;
		private global::System.Data.DataColumn mTransportIdentityColumn;
		private global::System.Data.DataColumn mTransportCountryCodeColumn;
		private global::System.Data.DataColumn mTransportCountryNameColumn;
		private global::System.Data.DataColumn mTransportModeCodeColumn;
		private global::System.Data.DataColumn mTransportModeDescriptionColumn;
		private global::System.Data.DataColumn mConsignorColumn;
		private global::System.Data.DataColumn mConsigneeColumn;
		private global::System.Data.DataColumn mStatusIDColumn;
		private global::System.Data.DataColumn mStatusColumn;
		private global::System.Data.DataColumn mStatusDateTimeColumn;
		private global::System.Data.DataColumn mDispatchCountryCodeColumn;
		private global::System.Data.DataColumn mDispatchCountryNameColumn;
		private global::System.Data.DataColumn mDestinationCountryCodeColumn;
		private global::System.Data.DataColumn mDestinationCountryNameColumn;
		private global::System.Data.DataColumn mMovementTypeColumn;
		private global::System.Data.DataColumn mWriteOffDateColumn;
		private global::System.Data.DataColumn mIsDeletedColumn;
		private global::System.Data.DataColumn mCreatedByColumn;
		private global::System.Data.DataColumn mCreatedOnColumn;
		private global::System.Data.DataColumn mModifiedByColumn;
		private global::System.Data.DataColumn mModifiedOnColumn;

		public ListNctsMovementViewDataTable() : base() { }

		// Used by deserialization
		protected ListNctsMovementViewDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext){}

		/// <summary>
		/// Overrides the DataTable hook that NewRow uses, so every row this table creates is a
		/// ListNctsMovementView built from the supplied builder.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new ListNctsMovementView(pRowBuilder);
		}

		/// <summary>
		/// Reports the same row class to DataTable, which uses it when it needs the row type, for
		/// example to build typed row arrays; it must stay in step with NewRowFromBuilder.
		/// </summary>
		protected override Type GetRowType() {return typeof(ListNctsMovementView);}

		/// <summary>
		/// Always returns the key "default"; nothing in this class varies it per instance or per
		/// call.
		/// </summary>
		public override string DataSourceKeyName { get { return "default"; } }

		/// <summary>
		/// Each column property follows one pattern: return the cached field if set, otherwise ask
		/// the base table for the column by its exact name, store it and return it.
		/// </summary>
		public global::System.Data.DataColumn MovementIDColumn {
			get {
				// A non-null field means the lookup already ran, so repeated reads cost one null
				// check; if the lookup gave null, it is repeated on the next read.
				if ((this.mMovementIDColumn != null)) {
					return this.mMovementIDColumn;
				}
				// The name passed here must equal the table column name used in
				// CreateTableMappingInfo, or the property and the mapping point at different
				// columns.
				this.mMovementIDColumn = base.GetColumn("MovementID", true);
				return this.mMovementIDColumn;
			}
		}

		public global::System.Data.DataColumn MovementReferenceColumn {
			get {
				if ((this.mMovementReferenceColumn != null)) {
					return this.mMovementReferenceColumn;
				}
				this.mMovementReferenceColumn = base.GetColumn("MovementReference", true);
				return this.mMovementReferenceColumn;
			}
		}

		public global::System.Data.DataColumn LocalReferenceColumn {
			get {
				if ((this.mLocalReferenceColumn != null)) {
					return this.mLocalReferenceColumn;
				}
				this.mLocalReferenceColumn = base.GetColumn("LocalReference", true);
				return this.mLocalReferenceColumn;
			}
		}

		public global::System.Data.DataColumn TransportIdentityColumn {
			get {
				if ((this.mTransportIdentityColumn != null)) {
					return this.mTransportIdentityColumn;
				}
				this.mTransportIdentityColumn = base.GetColumn("TransportIdentity", true);
				return this.mTransportIdentityColumn;
			}
		}

		public global::System.Data.DataColumn TransportCountryCodeColumn {
			get {
				if ((this.mTransportCountryCodeColumn != null)) {
					return this.mTransportCountryCodeColumn;
				}
				this.mTransportCountryCodeColumn = base.GetColumn("TransportCountryCode", true);
				return this.mTransportCountryCodeColumn;
			}
		}

		/// <summary>
		/// Country names sit beside their codes as separate columns, each cached on its own, so
		/// reading TransportCountryName does not fill the TransportCountryCode field.
		/// </summary>
		public global::System.Data.DataColumn TransportCountryNameColumn {
			get {
				if ((this.mTransportCountryNameColumn != null)) {
					return this.mTransportCountryNameColumn;
				}
				this.mTransportCountryNameColumn = base.GetColumn("TransportCountryName", true);
				return this.mTransportCountryNameColumn;
			}
		}

		public global::System.Data.DataColumn TransportModeCodeColumn {
			get {
				if ((this.mTransportModeCodeColumn != null)) {
					return this.mTransportModeCodeColumn;
				}
				this.mTransportModeCodeColumn = base.GetColumn("TransportModeCode", true);
				return this.mTransportModeCodeColumn;
			}
		}

		public global::System.Data.DataColumn TransportModeDescriptionColumn {
			get {
				if ((this.mTransportModeDescriptionColumn != null)) {
					return this.mTransportModeDescriptionColumn;
				}
				this.mTransportModeDescriptionColumn = base.GetColumn("TransportModeDescription", true);
				return this.mTransportModeDescriptionColumn;
			}
		}

		public global::System.Data.DataColumn ConsignorColumn {
			get {
				if ((this.mConsignorColumn != null)) {
					return this.mConsignorColumn;
				}
				this.mConsignorColumn = base.GetColumn("Consignor", true);
				return this.mConsignorColumn;
			}
		}

		public global::System.Data.DataColumn ConsigneeColumn {
			get {
				if ((this.mConsigneeColumn != null)) {
					return this.mConsigneeColumn;
				}
				this.mConsigneeColumn = base.GetColumn("Consignee", true);
				return this.mConsigneeColumn;
			}
		}

		public global::System.Data.DataColumn StatusIDColumn {
			get {
				if ((this.mStatusIDColumn != null)) {
					return this.mStatusIDColumn;
				}
				this.mStatusIDColumn = base.GetColumn("StatusID", true);
				return this.mStatusIDColumn;
			}
		}

		public global::System.Data.DataColumn StatusColumn {
			get {
				if ((this.mStatusColumn != null)) {
					return this.mStatusColumn;
				}
				this.mStatusColumn = base.GetColumn("Status", true);
				return this.mStatusColumn;
			}
		}

		public global::System.Data.DataColumn StatusDateTimeColumn {
			get {
				if ((this.mStatusDateTimeColumn != null)) {
					return this.mStatusDateTimeColumn;
				}
				this.mStatusDateTimeColumn = base.GetColumn("StatusDateTime", true);
				return this.mStatusDateTimeColumn;
			}
		}

		public global::System.Data.DataColumn DispatchCountryCodeColumn {
			get {
				if ((this.mDispatchCountryCodeColumn != null)) {
					return this.mDispatchCountryCodeColumn;
				}
				this.mDispatchCountryCodeColumn = base.GetColumn("DispatchCountryCode", true);
				return this.mDispatchCountryCodeColumn;
			}
		}

		public global::System.Data.DataColumn DispatchCountryNameColumn {
			get {
				if ((this.mDispatchCountryNameColumn != null)) {
					return this.mDispatchCountryNameColumn;
				}
				this.mDispatchCountryNameColumn = base.GetColumn("DispatchCountryName", true);
				return this.mDispatchCountryNameColumn;
			}
		}

		public global::System.Data.DataColumn DestinationCountryCodeColumn {
			get {
				if ((this.mDestinationCountryCodeColumn != null)) {
					return this.mDestinationCountryCodeColumn;
				}
				this.mDestinationCountryCodeColumn = base.GetColumn("DestinationCountryCode", true);
				return this.mDestinationCountryCodeColumn;
			}
		}

		public global::System.Data.DataColumn DestinationCountryNameColumn {
			get {
				if ((this.mDestinationCountryNameColumn != null)) {
					return this.mDestinationCountryNameColumn;
				}
				this.mDestinationCountryNameColumn = base.GetColumn("DestinationCountryName", true);
				return this.mDestinationCountryNameColumn;
			}
		}

		public global::System.Data.DataColumn MovementTypeColumn {
			get {
				if ((this.mMovementTypeColumn != null)) {
					return this.mMovementTypeColumn;
				}
				this.mMovementTypeColumn = base.GetColumn("MovementType", true);
				return this.mMovementTypeColumn;
			}
		}

		public global::System.Data.DataColumn WriteOffDateColumn {
			get {
				if ((this.mWriteOffDateColumn != null)) {
					return this.mWriteOffDateColumn;
				}
				this.mWriteOffDateColumn = base.GetColumn("WriteOffDate", true);
				return this.mWriteOffDateColumn;
			}
		}

		/// <summary>
		/// IsDeleted is exposed as an ordinary column; this class applies no filter on it, so rows
		/// carry it as loaded.
		/// </summary>
		public global::System.Data.DataColumn IsDeletedColumn {
			get {
				if ((this.mIsDeletedColumn != null)) {
					return this.mIsDeletedColumn;
				}
				this.mIsDeletedColumn = base.GetColumn("IsDeleted", true);
				return this.mIsDeletedColumn;
			}
		}

		public global::System.Data.DataColumn CreatedByColumn {
			get {
				if ((this.mCreatedByColumn != null)) {
					return this.mCreatedByColumn;
				}
				this.mCreatedByColumn = base.GetColumn("CreatedBy", true);
				return this.mCreatedByColumn;
			}
		}

		public global::System.Data.DataColumn CreatedOnColumn {
			get {
				if ((this.mCreatedOnColumn != null)) {
					return this.mCreatedOnColumn;
				}
				this.mCreatedOnColumn = base.GetColumn("CreatedOn", true);
				return this.mCreatedOnColumn;
			}
		}

		public global::System.Data.DataColumn ModifiedByColumn {
			get {
				if ((this.mModifiedByColumn != null)) {
					return this.mModifiedByColumn;
				}
				this.mModifiedByColumn = base.GetColumn("ModifiedBy", true);
				return this.mModifiedByColumn;
			}
		}

		public global::System.Data.DataColumn ModifiedOnColumn {
			get {
				if ((this.mModifiedOnColumn != null)) {
					return this.mModifiedOnColumn;
				}
				this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}

		/// <summary>
		/// Builds the mapping between the Ncts.ListNctsMovementView source and this table; as an
		/// override, the base class decides when it runs.
		/// </summary>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
			// SourceColumnNames "*" asks for every source column, while the explicit mappings
			// below decide where each lands; ConcurrencyColumnName is left empty, so no column is
			// named for concurrency checks.
			var info = new RdbTableMappingInfo(this) { SourceOwnerName = "Ncts", SourceTableName = "ListNctsMovementView", ConcurrencyColumnName = "", SourceColumnNames = "*" };
			// dcmc is the column-mapping collection of the table mapping just created, edited in
			// place so the changes are part of the returned info.
			var dcmc = info.TableMapping.ColumnMappings;
			// Clearing first guarantees the collection holds only the 24 entries added next,
			// whatever the RdbTableMappingInfo constructor put there.
			dcmc.Clear();
			// Each Add pairs a source column name with the table column of the same name; for
			// example source MovementID fills the MovementID column read by MovementIDColumn.
			dcmc.Add("MovementID", "MovementID");
			dcmc.Add("MovementReference", "MovementReference");
			dcmc.Add("LocalReference", "LocalReference");
			dcmc.Add("TransportIdentity", "TransportIdentity");
			dcmc.Add("TransportCountryCode", "TransportCountryCode");
			dcmc.Add("TransportCountryName", "TransportCountryName");
			dcmc.Add("TransportModeCode", "TransportModeCode");
			dcmc.Add("TransportModeDescription", "TransportModeDescription");
			dcmc.Add("Consignor", "Consignor");
			dcmc.Add("Consignee", "Consignee");
			dcmc.Add("StatusID", "StatusID");
			dcmc.Add("Status", "Status");
			dcmc.Add("StatusDateTime", "StatusDateTime");
			dcmc.Add("DispatchCountryCode", "DispatchCountryCode");
			dcmc.Add("DispatchCountryName", "DispatchCountryName");
			dcmc.Add("DestinationCountryCode", "DestinationCountryCode");
			dcmc.Add("DestinationCountryName", "DestinationCountryName");
			dcmc.Add("MovementType", "MovementType");
			dcmc.Add("WriteOffDate", "WriteOffDate");
			dcmc.Add("IsDeleted", "IsDeleted");
			dcmc.Add("CreatedBy", "CreatedBy");
			dcmc.Add("CreatedOn", "CreatedOn");
			dcmc.Add("ModifiedBy", "ModifiedBy");
			dcmc.Add("ModifiedOn", "ModifiedOn");
			return info;
		}

		/// <summary>
		/// Adds nothing beyond the base update, so calling it behaves exactly like the base method.
		/// </summary>
		protected override void UpdateTableMappingInfo(){
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Sets display captions for all 24 columns after the base setup; reading each property
		/// here also performs and caches every column lookup.
		/// </summary>
		public override void InitColumnProperties() {
			// The base call runs first, so any caption it assigns is replaced by the value set
			// below.
			base.InitColumnProperties();
			// Each caption equals the column name, which is also what DataColumn shows when no
			// caption is set; the explicit value overrides whatever the base call left.
			MovementIDColumn.Caption = "MovementID";
			MovementReferenceColumn.Caption = "MovementReference";
			LocalReferenceColumn.Caption = "LocalReference";
			TransportIdentityColumn.Caption = "TransportIdentity";
			TransportCountryCodeColumn.Caption = "TransportCountryCode";
			TransportCountryNameColumn.Caption = "TransportCountryName";
			TransportModeCodeColumn.Caption = "TransportModeCode";
			TransportModeDescriptionColumn.Caption = "TransportModeDescription";
			ConsignorColumn.Caption = "Consignor";
			ConsigneeColumn.Caption = "Consignee";
			StatusIDColumn.Caption = "StatusID";
			StatusColumn.Caption = "Status";
			StatusDateTimeColumn.Caption = "StatusDateTime";
			DispatchCountryCodeColumn.Caption = "DispatchCountryCode";
			DispatchCountryNameColumn.Caption = "DispatchCountryName";
			DestinationCountryCodeColumn.Caption = "DestinationCountryCode";
			DestinationCountryNameColumn.Caption = "DestinationCountryName";
			MovementTypeColumn.Caption = "MovementType";
			WriteOffDateColumn.Caption = "WriteOffDate";
			IsDeletedColumn.Caption = "IsDeleted";
			CreatedByColumn.Caption = "CreatedBy";
			CreatedOnColumn.Caption = "CreatedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			// ModifiedOn is the last column; after this line all 24 cached fields are non-null if
			// every lookup succeeded.
			ModifiedOnColumn.Caption = "ModifiedOn";
		}
	}
}
