using System;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
	/// <summary>
	/// Represents a table of data in the <see cref="CustomsWarehouseRole" /> SBO type.
	/// </summary>
	/// <remarks>
	/// Do not alter the implementation of this type, changes will be overwritten the next time you generate entities from metadata.
	/// 
	/// If you need to alter or extend this table, then you can safely do so in the class derived from this one.
	/// That class is generated once, on demand, and thereafter you are free to make changes to it.
	/// That partial class is the preferred place for all manual changes; including the addition of custom validation rules, properties, etc.
	/// Link to it from Solution Explorer by expanding the node for this class.
	/// 
	/// This SBO represents data found in the  Role table.
	/// </remarks>
	[Serializable, BindingBrowsable(false)]
	public class CustomsWarehouseRoleDataTable : RoleBaseDataTable, IRdbTable { 

		#region Constructors
		/// <summary>
		/// Create a new instance of this type of entity, the row is initially disconnected from the EntityStore.
		/// </summary>
		public CustomsWarehouseRoleDataTable() : base () {}

		/// <summary>Constructor for deserialization.</summary>
		/// <param name="pInfo"></param>
		/// <param name="pContext"></param>
		protected CustomsWarehouseRoleDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base (pInfo, pContext) {}
		#endregion

		#region Base overrides
		/// <summary>
		/// Creates and returns a new row object connected to this table.
		/// </summary>
		/// <param name="pRowBuilder">Object used by a DataTable object to create a DataRow</param>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new CustomsWarehouseRole(pRowBuilder);
		}

		/// <summary>
		/// Gets the <see cref="Type"/> of row (entity) that this DataTable contains.  Entits are normally generated to override this function
		/// and return their own <see cref="Type"/>
		/// </summary>
		/// <returns>The <see cref="Type"/> of row (entity) this DataTable contains.  Entities are normally generated to override this function and return
		/// their own <see cref="Type"/>.</returns>
		protected override Type GetRowType() {
			return typeof (CustomsWarehouseRole);
		}

		/// <summary>
		/// Gets the value of the <see cref="DataSourceKeyName" />.
		/// Supports file generation and is not intended to be used at runtime.
		/// </summary>
		/// <value>This string value for this property used by the code generation is 
		/// &quot;default&quot;.</value>
		public override string DataSourceKeyName {
			get { return @"default"; }
		}

		/// <summary>
		/// Gets the metadata for the <see cref="RoleIDColumn" />.
		/// </summary>
		public System.Data.DataColumn RoleIDColumn {
			get {
				if (this.mRoleIDColumn != null) {
					return this.mRoleIDColumn;
				}
				this.mRoleIDColumn = this.GetColumn("RoleID", true);
				return this.mRoleIDColumn;
			}
		}
		private System.Data.DataColumn mRoleIDColumn;

		/// <summary>
		/// Gets the metadata for the <see cref="RoleTypeIDColumn" />.
		/// </summary>
		public System.Data.DataColumn RoleTypeIDColumn {
			get {
				if (this.mRoleTypeIDColumn != null) {
					return this.mRoleTypeIDColumn;
				}
				this.mRoleTypeIDColumn = this.GetColumn("RoleTypeID", true);
				return this.mRoleTypeIDColumn;
			}
		}
		private System.Data.DataColumn mRoleTypeIDColumn;

		/// <summary>
		/// Gets the metadata for the <see cref="OrganisationIDColumn" />.
		/// </summary>
		public System.Data.DataColumn OrganisationIDColumn {
			get {
				if (this.mOrganisationIDColumn != null) {
					return this.mOrganisationIDColumn;
				}
				this.mOrganisationIDColumn = this.GetColumn("OrganisationID", true);
				return this.mOrganisationIDColumn;
			}
		}
		private System.Data.DataColumn mOrganisationIDColumn;

		/// <summary>
		/// Gets the metadata for the <see cref="PrintClientNameColumn" />.
		/// </summary>
		public System.Data.DataColumn PrintClientNameColumn {
			get {
				if (this.mPrintClientNameColumn != null) {
					return this.mPrintClientNameColumn;
				}
				this.mPrintClientNameColumn = this.GetColumn("PrintClientName", true);
				return this.mPrintClientNameColumn;
			}
		}
		private System.Data.DataColumn mPrintClientNameColumn;

		/// <summary>
		/// Gets the metadata for the <see cref="DescriptionColumn" />.
		/// </summary>
		public System.Data.DataColumn DescriptionColumn {
			get {
				if (this.mDescriptionColumn != null) {
					return this.mDescriptionColumn;
				}
				this.mDescriptionColumn = this.GetColumn("Description", true);
				return this.mDescriptionColumn;
			}
		}
		private System.Data.DataColumn mDescriptionColumn;

		/// <summary>
		/// Gets the metadata for the <see cref="RoleSettingsColumn" />.
		/// </summary>
		public System.Data.DataColumn RoleSettingsColumn {
			get {
				if (this.mRoleSettingsColumn != null) {
					return this.mRoleSettingsColumn;
				}
				this.mRoleSettingsColumn = this.GetColumn("RoleSettings", true);
				return this.mRoleSettingsColumn;
			}
		}
		private System.Data.DataColumn mRoleSettingsColumn;

		/// <summary>
		/// Gets the metadata for the <see cref="CreatedOnColumn" />.
		/// </summary>
		public System.Data.DataColumn CreatedOnColumn {
			get {
				if (this.mCreatedOnColumn != null) {
					return this.mCreatedOnColumn;
				}
				this.mCreatedOnColumn = this.GetColumn("CreatedOn", true);
				return this.mCreatedOnColumn;
			}
		}
		private System.Data.DataColumn mCreatedOnColumn;

		/// <summary>
		/// Gets the metadata for the <see cref="CreatedByColumn" />.
		/// </summary>
		public System.Data.DataColumn CreatedByColumn {
			get {
				if (this.mCreatedByColumn != null) {
					return this.mCreatedByColumn;
				}
				this.mCreatedByColumn = this.GetColumn("CreatedBy", true);
				return this.mCreatedByColumn;
			}
		}
		private System.Data.DataColumn mCreatedByColumn;

		/// <summary>
		/// Gets the metadata for the <see cref="ModifiedOnColumn" />.
		/// </summary>
		public System.Data.DataColumn ModifiedOnColumn {
			get {
				if (this.mModifiedOnColumn != null) {
					return this.mModifiedOnColumn;
				}
				this.mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}
		private System.Data.DataColumn mModifiedOnColumn;

		/// <summary>
		/// Gets the metadata for the <see cref="ModifiedByColumn" />.
		/// </summary>
		public System.Data.DataColumn ModifiedByColumn {
			get {
				if (this.mModifiedByColumn != null) {
					return this.mModifiedByColumn;
				}
				this.mModifiedByColumn = this.GetColumn("ModifiedBy", true);
				return this.mModifiedByColumn;
			}
		}
		private System.Data.DataColumn mModifiedByColumn;

		/// <summary>
		/// Gets the metadata for the <see cref="RowVersionColumn" />.
		/// </summary>
		public System.Data.DataColumn RowVersionColumn {
			get {
				if (this.mRowVersionColumn != null) {
					return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = this.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}
		private System.Data.DataColumn mRowVersionColumn;

		/// <summary>
		/// Provides metadata for use at runtime.  Metadata is used by the <see cref="PersistenceManager" /> to map entity classes to database tables.
		/// By default the information that is returned comes from the generic RDB metadata that has been registered for this type.
		/// Call RegisterMetadata(...) on the <see cref="PersistenceManager"/> class to supply customized metadata for this type.
		/// </summary>
		/// <returns>An instance of <see cref="TableMappingInfo" /> containing this metadata.</returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo lInfo=new RdbTableMappingInfo(this);
			lInfo.SourceOwnerName="System";
			lInfo.SourceTableName="Role";
			lInfo.ConcurrencyColumnName="";
			lInfo.SourceColumnNames="*";

			var lMappingsColumns = lInfo.TableMapping.ColumnMappings;
			lMappingsColumns.Clear();
			lMappingsColumns.Add("RoleID","RoleID");
			lMappingsColumns.Add("RoleTypeID","RoleTypeID");
			lMappingsColumns.Add("OrganisationID","OrganisationID");
			lMappingsColumns.Add("RoleName","RoleName");
			lMappingsColumns.Add("PrintClientName","PrintClientName");
			lMappingsColumns.Add("Description","Description");
			lMappingsColumns.Add("RoleSettings","RoleSettings");
			lMappingsColumns.Add("CreatedOn","CreatedOn");
			lMappingsColumns.Add("CreatedBy","CreatedBy");
			lMappingsColumns.Add("ModifiedOn","ModifiedOn");
			lMappingsColumns.Add("ModifiedBy","ModifiedBy");
			lMappingsColumns.Add("RowVersion","RowVersion");
			return lInfo;
		}

		/// <summary>
		/// Overrides the method in <see cref="FensaFen.Persistence.Rdb.RdbBusinessObjectDataTable" />.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Override of base method to initialize column captions.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.RoleIDColumn.Caption="RoleID";
			this.RoleTypeIDColumn.Caption="RoleTypeID";
			this.OrganisationIDColumn.Caption="OrganisationID";
			this.RoleNameColumn.Caption="RoleName";
			this.PrintClientNameColumn.Caption="PrintClientName";
			this.DescriptionColumn.Caption="Description";
			this.RoleSettingsColumn.Caption="RoleSettings";
			this.CreatedOnColumn.Caption="CreatedOn";
			this.CreatedByColumn.Caption="CreatedBy";
			this.ModifiedOnColumn.Caption="ModifiedOn";
			this.ModifiedByColumn.Caption="ModifiedBy";
			this.RowVersionColumn.Caption="RowVersion";
		}
		#endregion

	}
}
