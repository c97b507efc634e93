/*
 * Holds privilege rows and maps them to the Privilege table under owner System. New rows are
 * created as Privilege, and each of the seven columns is looked up by name on first access and
 * then cached in its field. The mapping info built at construction replaces any existing column
 * mappings with seven same-name pairs. InitColumnProperties sets each caption to its column name
 * after the base initialization.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.SecurityObjectModel {
	[Serializable]
	[BindingBrowsable(false)]
	public class PrivilegeDataTable : CyretixBusinessObjectDataTable, IRdbTable {

		/// <summary>
		/// Seven cached columns, each null until its property is first read.
		/// </summary>
		private DataColumn mPrivilegeIDColumn;
		private DataColumn mRoleTypeIDColumn;
		private DataColumn mPrivilegeNameColumn;
		private DataColumn mPrivilegeTypeColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mRowVersionColumn;
		private DataColumn mDefaultRightColumn;

		public PrivilegeDataTable() {}

		protected PrivilegeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}


		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			// Rows are typed as Privilege, so Privilege.CompareTo, which rejects any other type,
			// can compare rows of this table.
			return new Privilege(pRowBuilder);
		}


		protected override Type GetRowType() {
			return typeof(Privilege);
		}


		public override string DataSourceKeyName { get { return "default"; } }


		#region Property Columns

		public DataColumn PrivilegeIDColumn {
			get {
				if (mPrivilegeIDColumn != null) return mPrivilegeIDColumn;
				// GetColumn is called with true for every column; after the first call, the field
				// skips the lookup.
				mPrivilegeIDColumn = GetColumn("PrivilegeID", true);
				return mPrivilegeIDColumn;
			}
		}

		public DataColumn RoleTypeIDColumn {
			get {
				if (mRoleTypeIDColumn != null) return mRoleTypeIDColumn;
				mRoleTypeIDColumn = GetColumn("RoleTypeID", true);
				return mRoleTypeIDColumn;
			}
		}

		public DataColumn PrivilegeNameColumn {
			get {
				if (mPrivilegeNameColumn != null) return mPrivilegeNameColumn;
				mPrivilegeNameColumn = GetColumn("PrivilegeName", true);
				return mPrivilegeNameColumn;
			}
		}

		public DataColumn PrivilegeTypeColumn {
			get {
				if (mPrivilegeTypeColumn != null) return mPrivilegeTypeColumn;
				mPrivilegeTypeColumn = GetColumn("PrivilegeType", true);
				return mPrivilegeTypeColumn;
			}
		}

		public DataColumn DescriptionColumn {
			get {
				if (mDescriptionColumn != null) return mDescriptionColumn;
				mDescriptionColumn = GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}

		public DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) return mRowVersionColumn;
				// RowVersion is mapped below as an ordinary column, and the mapping names no
				// concurrency column.
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}

		public DataColumn DefaultRightColumn {
			get {
				if (mDefaultRightColumn != null) return mDefaultRightColumn;
				mDefaultRightColumn = GetColumn("DefaultRight", true);
				return mDefaultRightColumn;
			}
		}
		#endregion


		// TableMappingInfo

		/// <summary>
		/// Called once when this instance is constructed to create and return a TableMappingInfo
		/// </summary>
		/// <returns>
		/// TableMappingInfo
		/// </returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
			var mi =  ctorTableMappingInfo();
			return mi;
		}

		private RdbTableMappingInfo ctorTableMappingInfo() {
			// The source is owner System, table Privilege, with column names "*"; this setup
			// differs from PackageKindDataTable only in the owner, the table and the column list.
			var mi =  new RdbTableMappingInfo(this) { 
				SourceOwnerName = "System", 
				SourceTableName = "Privilege", 
				ConcurrencyColumnName = "" , 
				SourceColumnNames = "*" 
			};

			var cmc = mi.TableMapping.ColumnMappings;
			// Clearing first makes the seven Add calls the whole mapping; each maps a column to
			// the source column of the same name.
			cmc.Clear();
			cmc.Add("PrivilegeID", "PrivilegeID");
			cmc.Add("RoleTypeID", "RoleTypeID");
			cmc.Add("PrivilegeName", "PrivilegeName");
			cmc.Add("PrivilegeType", "PrivilegeType");
			cmc.Add("Description", "Description");
			cmc.Add("RowVersion", "RowVersion");
			cmc.Add("DefaultRight", "DefaultRight");
			return mi;
		}

		// Table overrides
		protected override void UpdateTableMappingInfo() {
			// Adds nothing to the base behaviour; it only forwards the call.
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
			// The base initialization runs first, so the captions set here are not overwritten by
			// it.
			base.InitColumnProperties();

			PrivilegeIDColumn.Caption = "PrivilegeID";
			RoleTypeIDColumn.Caption = "RoleTypeID";
			PrivilegeNameColumn.Caption = "PrivilegeName";
			PrivilegeTypeColumn.Caption = "PrivilegeType";
			DescriptionColumn.Caption = "Description";
			RowVersionColumn.Caption = "RowVersion";
			DefaultRightColumn.Caption = "DefaultRight";
		}

	}
}
