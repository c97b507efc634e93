using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable()]
	public sealed class Badge : BadgeDataRow {
		private Badge() : this(null) {}
	
		/// <exclude></exclude>
		public Badge(DataRowBuilder pRowBuilder) : base (pRowBuilder)
			{}
			
		/// <summary>
		/// Creates a string that gives useful information about your instance.
		/// </summary>
		public override string ToString() {
		    //Informative string = Role + " " + IATA port code
		    string role = string.IsNullOrEmpty(this.Role) ? string.Empty : this.Role;
		    string unCode = BusinessObjectFunctions.IsBusinessObjectNull(this.UnLocation) || string.IsNullOrEmpty(this.UnLocation.IataPortCode) ? string.Empty : this.UnLocation.IataPortCode;

		    if (string.IsNullOrEmpty(role) && string.IsNullOrEmpty(unCode))
		        return string.Empty;

		    return string.Format("{0} {1}", role, unCode).Trim();
		}
	} // Badge
	
	[Serializable()]			
	[BindingBrowsable(false)]
	public class BadgeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		// column storage fields
	
		private DataColumn mBadgeIDColumn;
		private DataColumn mBadgeModeIDColumn;
		private DataColumn mBadgeTypeIDColumn;
		private DataColumn mOrganisationIDColumn;
		private DataColumn mUnLocationIDColumn;
		private DataColumn mDefaultBadgeIDColumn;
		private DataColumn mRoleColumn;
		private DataColumn mDefaultPrintClientNameColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;

		/// <exclude></exclude>
		public BadgeDataTable () {}

		/// <exclude></exclude>
		protected BadgeDataTable(SerializationInfo pInfo, StreamingContext pContext)
			: base(pInfo, pContext) {}

		// public methods

		/// <exclude></exclude>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new Badge(pRowBuilder);
		}
			
		/// <exclude></exclude>
		protected override Type GetRowType () {
			return typeof(Badge);
		}

		/// <summary>
		/// Returns the associated DataSourceKeyName.
		/// </summary>
		public override string DataSourceKeyName { 
			get { 
				return "default"; 
			} 
		} 
		
		// column accessors
		/// <summary>
		/// Gets the DataColumn object for the BadgeID column.
		/// </summary>
		public DataColumn BadgeIDColumn {
			get {
				if (this.mBadgeIDColumn != null) {
					 return this.mBadgeIDColumn;
				}
				this.mBadgeIDColumn = this.GetColumn("BadgeID", true);
				return this.mBadgeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the BadgeModeID column.
		/// </summary>
		public DataColumn BadgeModeIDColumn {
			get {
				if (this.mBadgeModeIDColumn != null) {
					 return this.mBadgeModeIDColumn;
				}
				this.mBadgeModeIDColumn = this.GetColumn("BadgeModeID", true);
				return this.mBadgeModeIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn object for the BadgeTypeID column.
		/// </summary>
		public DataColumn BadgeTypeIDColumn {
			get {
				if (this.mBadgeTypeIDColumn != null) {
					 return this.mBadgeTypeIDColumn;
				}
				this.mBadgeTypeIDColumn = this.GetColumn("BadgeTypeID", true);
				return this.mBadgeTypeIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn object for the OrganisationID column.
		/// </summary>
		public DataColumn OrganisationIDColumn {
			get {
				if (this.mOrganisationIDColumn != null) {
					 return this.mOrganisationIDColumn;
				}
				this.mOrganisationIDColumn = this.GetColumn("OrganisationID", true);
				return this.mOrganisationIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn object for the UnLocationID column.
		/// </summary>
		public DataColumn UnLocationIDColumn {
			get {
				if (this.mUnLocationIDColumn != null) {
					 return this.mUnLocationIDColumn;
				}
				this.mUnLocationIDColumn = this.GetColumn("UnLocationID", true);
				return this.mUnLocationIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn object for the DefaultBadgeID column.
		/// </summary>
		public DataColumn DefaultBadgeIDColumn {
			get {
				if (this.mDefaultBadgeIDColumn != null) {
					 return this.mDefaultBadgeIDColumn;
				}
				this.mDefaultBadgeIDColumn = this.GetColumn("DefaultBadgeID", true);
				return this.mDefaultBadgeIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn object for the Role column.
		/// </summary>
		public DataColumn RoleColumn {
			get {
				if (this.mRoleColumn != null) {
					 return this.mRoleColumn;
				}
				this.mRoleColumn = this.GetColumn("Role", true);
				return this.mRoleColumn;
			}
		}
		
		/// <summary>
		/// Gets the DataColumn object for the DefaultPrintClientName column.
		/// </summary>
		public DataColumn DefaultPrintClientNameColumn {
			get {
				if (this.mDefaultPrintClientNameColumn != null) {
					 return this.mDefaultPrintClientNameColumn;
				}
				this.mDefaultPrintClientNameColumn = this.GetColumn("DefaultPrintClientName", true);
				return this.mDefaultPrintClientNameColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn object for the CreatedOn column.
		/// </summary>
		public DataColumn CreatedOnColumn {
			get {
				if (this.mCreatedOnColumn != null) {
					 return this.mCreatedOnColumn;
				}
				this.mCreatedOnColumn = this.GetColumn("CreatedOn", true);
				return this.mCreatedOnColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn object for the CreatedBy column.
		/// </summary>
		public DataColumn CreatedByColumn {
			get {
				if (this.mCreatedByColumn != null) {
					 return this.mCreatedByColumn;
				}
				this.mCreatedByColumn = this.GetColumn("CreatedBy", true);
				return this.mCreatedByColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn object for the ModifiedOn column.
		/// </summary>
		public DataColumn ModifiedOnColumn {
			get {
				if (this.mModifiedOnColumn != null) {
					 return this.mModifiedOnColumn;
				}
				this.mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn object for the ModifiedBy column.
		/// </summary>
		public DataColumn ModifiedByColumn {
			get {
				if (this.mModifiedByColumn != null) {
					 return this.mModifiedByColumn;
				}
				this.mModifiedByColumn = this.GetColumn("ModifiedBy", true);
				return this.mModifiedByColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn object for the RowVersion column.
		/// </summary>
		public DataColumn RowVersionColumn {
			get {
				if (this.mRowVersionColumn != null) {
					 return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = this.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}

		/// <exclude></exclude>
		protected override TableMappingInfo CreateTableMappingInfo () {
			RdbTableMappingInfo mi = new RdbTableMappingInfo(this);
			mi.SourceOwnerName = "System";
			mi.SourceTableName = "Badge";
			mi.ConcurrencyColumnName = "RowVersion";
			// setting SourceColumnNames here avoids the need to pull full 
			// metadata (with column names) and thus avoids additional db calls. 
			mi.SourceColumnNames = "*";
			// explicitly setting the ColumnMapping also avoids the need to pull full 
			// metadata (with column data types) and thus avoids additional db calls. 
			DataColumnMappingCollection cmCol = mi.TableMapping.ColumnMappings;
			cmCol.Clear();
			cmCol.Add("BadgeID", "BadgeID");
			cmCol.Add("BadgeModeID", "BadgeModeID");
			cmCol.Add("BadgeTypeID", "BadgeTypeID");
			cmCol.Add("OrganisationID", "OrganisationID");
			cmCol.Add("UnLocationID", "UnLocationID");
			cmCol.Add("DefaultBadgeID", "DefaultBadgeID");
			cmCol.Add("Role", "Role");
			cmCol.Add("DefaultPrintClientName", "DefaultPrintClientName");
			cmCol.Add("CreatedOn", "CreatedOn");
			cmCol.Add("CreatedBy", "CreatedBy");
			cmCol.Add("ModifiedOn", "ModifiedOn");
			cmCol.Add("ModifiedBy", "ModifiedBy");
			cmCol.Add("RowVersion", "RowVersion");
			return mi;
		}

		/// <exclude></exclude>
		protected override void UpdateTableMappingInfo () {
			base.UpdateTableMappingInfo();						
		}
		
		/// <exclude></exclude>
		public override void InitColumnProperties () {
			base.InitColumnProperties();

			this.BadgeIDColumn.Caption = "BadgeID";
			this.BadgeModeIDColumn.Caption = "BadgeModeID";
			this.BadgeTypeIDColumn.Caption = "BadgeTypeID";
			this.OrganisationIDColumn.Caption = "OrganisationID";
			this.UnLocationIDColumn.Caption = "UnLocationID";
			this.DefaultBadgeIDColumn.Caption = "DefaultBadgeID";
			this.RoleColumn.Caption = "Role";
			this.DefaultPrintClientNameColumn.Caption = "DefaultPrintClientName";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.CreatedByColumn.Caption = "CreatedBy";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
			this.ModifiedByColumn.Caption = "ModifiedBy";
			this.RowVersionColumn.Caption = "RowVersion";
		}
	}
}

#pragma warning restore 1591
