/*
 * Defines the typed DataTable for StandingDataRole rows and binds its twelve columns to the source
 * table "Role" under owner "System". Each column property looks up its DataColumn by name through
 * base GetColumn on first use and caches it in a field. CreateTableMappingInfo supplies the source
 * owner, table, concurrency column and a one-to-one name mapping, and InitColumnProperties gives
 * each column a caption equal to its name. The row-factory overrides make every row this table
 * builds a StandingDataRole.
 */
using System;
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	
	/// <summary>
	/// Represents the 'StandingDataRole' table.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class StandingDataRoleDataTable : RoleBaseDataTable, IRdbTable {
		/// <summary>
		/// Cache fields for the column properties below; null means the column has not been looked
		/// up yet, and each property fills its own field on first access.
		/// </summary>
		System.Data.DataColumn mRoleIDColumn = null;
		System.Data.DataColumn mRoleTypeIDColumn = null;
		System.Data.DataColumn mOrganisationIDColumn = null;
		System.Data.DataColumn mRoleNameColumn = null;
		System.Data.DataColumn mPrintClientNameColumn = null;
		System.Data.DataColumn mDescriptionColumn = null;
		System.Data.DataColumn mRoleSettingsColumn = null;
		System.Data.DataColumn mCreatedOnColumn = null;
		System.Data.DataColumn mCreatedByColumn = null;
		System.Data.DataColumn mModifiedOnColumn = null;
		System.Data.DataColumn mModifiedByColumn = null;
		System.Data.DataColumn mRowVersionColumn = null;
		public StandingDataRoleDataTable() {
		}

		/// <summary>
		/// Deserialization constructor; it only hands the serialization info and context to the
		/// base table, so any restored state comes from the base class.
		/// </summary>
		protected StandingDataRoleDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
		}

		/// <summary>
		/// DataTable calls this whenever it builds a row, for example through NewRow, so every row
		/// of this table is a StandingDataRole; it must stay consistent with GetRowType.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new StandingDataRole(pRowBuilder);
		}

		/// <summary>
		/// Reports the row type DataTable uses for typed row arrays; it must name the same class
		/// that NewRowFromBuilder constructs.
		/// </summary>
		protected override System.Type GetRowType() {
			return typeof(StandingDataRole);
		}

		public override string DataSourceKeyName {
			get { return "default";}
		}
		/// <summary>
		/// First access asks the base for the "RoleID" column and stores the result; later calls
		/// return the stored field. If GetColumn returns null, the field stays null and the lookup
		/// repeats on every access.
		/// </summary>
		public System.Data.DataColumn RoleIDColumn {
			get {
				if (mRoleIDColumn != null) {
					return mRoleIDColumn;
				}
				mRoleIDColumn = base.GetColumn("RoleID", true);
				return mRoleIDColumn;
			}
		}

		/// <summary>
		/// Same cache-then-lookup pattern as RoleIDColumn; the name passed to GetColumn must match
		/// the DataTable-side name in CreateTableMappingInfo.
		/// </summary>
		public System.Data.DataColumn RoleTypeIDColumn {
			get {
				if (mRoleTypeIDColumn != null) {
					return mRoleTypeIDColumn;
				}
				mRoleTypeIDColumn = base.GetColumn("RoleTypeID", true);
				return mRoleTypeIDColumn;
			}
		}

		public System.Data.DataColumn OrganisationIDColumn {
			get {
				if (mOrganisationIDColumn != null) {
					return mOrganisationIDColumn;
				}
				mOrganisationIDColumn = base.GetColumn("OrganisationID", true);
				return mOrganisationIDColumn;
			}
		}

		public System.Data.DataColumn RoleNameColumn {
			get {
				if (mRoleNameColumn != null) {
					return mRoleNameColumn;
				}
				mRoleNameColumn = base.GetColumn("RoleName", true);
				return mRoleNameColumn;
			}
		}

		public System.Data.DataColumn PrintClientNameColumn {
			get {
				if (mPrintClientNameColumn != null) {
					return mPrintClientNameColumn;
				}
				mPrintClientNameColumn = base.GetColumn("PrintClientName", true);
				return mPrintClientNameColumn;
			}
		}

		public System.Data.DataColumn DescriptionColumn {
			get {
				if (mDescriptionColumn != null) {
					return mDescriptionColumn;
				}
				mDescriptionColumn = base.GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}

		public System.Data.DataColumn RoleSettingsColumn {
			get {
				if (mRoleSettingsColumn != null) {
					return mRoleSettingsColumn;
				}
				mRoleSettingsColumn = base.GetColumn("RoleSettings", true);
				return mRoleSettingsColumn;
			}
		}

		public System.Data.DataColumn CreatedOnColumn {
			get {
				if (mCreatedOnColumn != null) {
					return mCreatedOnColumn;
				}
				mCreatedOnColumn = base.GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}

		public System.Data.DataColumn CreatedByColumn {
			get {
				if (mCreatedByColumn != null) {
					return mCreatedByColumn;
				}
				mCreatedByColumn = base.GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}

		public System.Data.DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) {
					return mModifiedOnColumn;
				}
				mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}

		public System.Data.DataColumn ModifiedByColumn {
			get {
				if (mModifiedByColumn != null) {
					return mModifiedByColumn;
				}
				mModifiedByColumn = base.GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
			}
		}

		public System.Data.DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) {
					return mRowVersionColumn;
				}
				mRowVersionColumn = base.GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}

		/// <summary>
		/// The table reads and writes the "Role" source table, not one named after the class, and
		/// "RowVersion" is named as the concurrency column.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo info = new RdbTableMappingInfo(this);
			info.SourceOwnerName = "System";
			info.SourceTableName = "Role";
			info.ConcurrencyColumnName = "RowVersion";
			info.SourceColumnNames = "*";
			System.Data.Common.DataColumnMappingCollection colMappings = info.TableMapping.ColumnMappings;
			// Clearing first means this method alone defines the column mappings, whatever the
			// RdbTableMappingInfo constructor may already have placed in the collection.
			colMappings.Clear();
			// Each Add pairs a source column (first argument) with a DataTable column (second);
			// here both names are identical, so renaming a column means changing it here, in its
			// column property and in InitColumnProperties.
			colMappings.Add("RoleID", "RoleID");
			colMappings.Add("RoleTypeID", "RoleTypeID");
			colMappings.Add("OrganisationID", "OrganisationID");
			colMappings.Add("RoleName", "RoleName");
			colMappings.Add("PrintClientName", "PrintClientName");
			colMappings.Add("Description", "Description");
			colMappings.Add("RoleSettings", "RoleSettings");
			colMappings.Add("CreatedOn", "CreatedOn");
			colMappings.Add("CreatedBy", "CreatedBy");
			colMappings.Add("ModifiedOn", "ModifiedOn");
			colMappings.Add("ModifiedBy", "ModifiedBy");
			colMappings.Add("RowVersion", "RowVersion");
			return info;
		}

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		/// <summary>
		/// Calls the base first, then sets captions; reading each column property here also fills
		/// its cache field.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			RoleIDColumn.Caption = "RoleID";
			RoleTypeIDColumn.Caption = "RoleTypeID";
			OrganisationIDColumn.Caption = "OrganisationID";
			RoleNameColumn.Caption = "RoleName";
			PrintClientNameColumn.Caption = "PrintClientName";
			DescriptionColumn.Caption = "Description";
			RoleSettingsColumn.Caption = "RoleSettings";
			CreatedOnColumn.Caption = "CreatedOn";
			CreatedByColumn.Caption = "CreatedBy";
			ModifiedOnColumn.Caption = "ModifiedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			RowVersionColumn.Caption = "RowVersion";
		}
	}
}
