using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
	/// <summary>
	/// Represents a table of data in the <see cref="CustomsWarehouseRoleAuthorisation" /> SBO type.
	/// </summary>
	/// <remarks>
	/// Do not alter the implementation of this type, changes will be overwritten the next time you generate entities from metadata.
	/// 
	/// If you need to alter or extend this table, then you can safely do so in the class derived from this one.
	/// That class is generated once, on demand, and thereafter you are free to make changes to it.
	/// That partial class is the preferred place for all manual changes; including the addition of custom validation rules, properties, etc.
	/// Link to it from Solution Explorer by expanding the node for this class.
	/// 
	/// This SBO represents data found in the  CustomsWarehouseRoleAuthorisation table.
	/// </remarks>
	[Serializable, BindingBrowsable(false)]
	public class CustomsWarehouseRoleAuthorisationDataTable : CyretixBusinessObjectDataTable, IRdbTable { 

		#region Constructors
		/// <summary>
		/// Create a new instance of this type of entity, the row is initially disconnected from the EntityStore.
		/// </summary>
		public CustomsWarehouseRoleAuthorisationDataTable() : base () {}

		/// <summary>Constructor for deserialization.</summary>
		/// <param name="pInfo"></param>
		/// <param name="pContext"></param>
		protected CustomsWarehouseRoleAuthorisationDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base (pInfo, pContext) {}
		#endregion

		#region Base overrides
		/// <summary>
		/// Creates and returns a new row object connected to this table.
		/// </summary>
		/// <param name="pRowBuilder">Object used by a DataTable object to create a DataRow</param>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new CustomsWarehouseRoleAuthorisation(pRowBuilder);
		}

		/// <summary>
		/// Gets the <see cref="Type"/> of row (entity) that this DataTable contains.  Entits are normally generated to override this function
		/// and return their own <see cref="Type"/>
		/// </summary>
		/// <returns>The <see cref="Type"/> of row (entity) this DataTable contains.  Entities are normally generated to override this function and return
		/// their own <see cref="Type"/>.</returns>
		protected override Type GetRowType() {
			return typeof (CustomsWarehouseRoleAuthorisation);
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
		/// Gets the metadata for the <see cref="CustomsWarehouseRoleAuthorisationIDColumn" />.
		/// </summary>
		public System.Data.DataColumn CustomsWarehouseRoleAuthorisationIDColumn {
			get {
				if (this.mCustomsWarehouseRoleAuthorisationIDColumn != null) {
					return this.mCustomsWarehouseRoleAuthorisationIDColumn;
				}
				this.mCustomsWarehouseRoleAuthorisationIDColumn = this.GetColumn("CustomsWarehouseRoleAuthorisationID", true);
				return this.mCustomsWarehouseRoleAuthorisationIDColumn;
			}
		}
		private System.Data.DataColumn mCustomsWarehouseRoleAuthorisationIDColumn;

		/// <summary>
		/// Gets the metadata for the <see cref="CustomsWarehouseRoleIDColumn" />.
		/// </summary>
		public System.Data.DataColumn CustomsWarehouseRoleIDColumn {
			get {
				if (this.mCustomsWarehouseRoleIDColumn != null) {
					return this.mCustomsWarehouseRoleIDColumn;
				}
				this.mCustomsWarehouseRoleIDColumn = this.GetColumn("CustomsWarehouseRoleID", true);
				return this.mCustomsWarehouseRoleIDColumn;
			}
		}
		private System.Data.DataColumn mCustomsWarehouseRoleIDColumn;

		/// <summary>
		/// Gets the metadata for the <see cref="AuthorisationIDColumn" />.
		/// </summary>
		public System.Data.DataColumn AuthorisationIDColumn {
			get {
				if (this.mAuthorisationIDColumn != null) {
					return this.mAuthorisationIDColumn;
				}
				this.mAuthorisationIDColumn = this.GetColumn("AuthorisationID", true);
				return this.mAuthorisationIDColumn;
			}
		}
		private System.Data.DataColumn mAuthorisationIDColumn;

		/// <summary>
		/// Provides metadata for use at runtime.  Metadata is used by the <see cref="PersistenceManager" /> to map entity classes to database tables.
		/// By default the information that is returned comes from the generic RDB metadata that has been registered for this type.
		/// Call RegisterMetadata(...) on the <see cref="PersistenceManager"/> class to supply customized metadata for this type.
		/// </summary>
		/// <returns>An instance of <see cref="TableMappingInfo" /> containing this metadata.</returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo lInfo=new RdbTableMappingInfo(this);
			lInfo.SourceOwnerName="System";
			lInfo.SourceTableName="CustomsWarehouseRoleAuthorisation";
			lInfo.ConcurrencyColumnName="";
			lInfo.SourceColumnNames="*";

			var lMappingsColumns = lInfo.TableMapping.ColumnMappings;
			lMappingsColumns.Clear();
			lMappingsColumns.Add("CustomsWarehouseRoleAuthorisationID","CustomsWarehouseRoleAuthorisationID");
			lMappingsColumns.Add("CustomsWarehouseRoleID","CustomsWarehouseRoleID");
			lMappingsColumns.Add("AuthorisationID","AuthorisationID");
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
			this.CustomsWarehouseRoleAuthorisationIDColumn.Caption="CustomsWarehouseRoleAuthorisationID";
			this.CustomsWarehouseRoleIDColumn.Caption="CustomsWarehouseRoleID";
			this.AuthorisationIDColumn.Caption="AuthorisationID";
		}
		#endregion

	}
}
