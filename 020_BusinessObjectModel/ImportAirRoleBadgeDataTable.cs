using System;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.<br />
	/// You can use the strongly-typed <b>ImportAirRoleBadge</b> extension classes derived from <b>ImportAirRoleBadgeDataRow</b> to access
	/// a <b>ImportAirRoleBadge</b>'s data and any related entities from the its cache.
	/// </summary>
	[Serializable()]
	[FensaFen.Util.BindingBrowsableAttribute(false)]
	public class ImportAirRoleBadgeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		
		#region Member Variables
		private DataColumn mImportAirRoleBadgeIDColumn;
		private DataColumn mImportAirRoleIDColumn;
		private DataColumn mBadgeIDColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		#endregion // Member Variables
		
		#region Constructors
		
		
		
		/// <summary>
        /// Standard Constructor
        /// Intended for programmatic use to create new BOs.
        /// Only physical properties are added to the schema.
        /// </summary>
		public ImportAirRoleBadgeDataTable() {
		}
		
		/// <summary>
		/// Deserialization Constructor.  
		/// This constructor must be available in order to enable
		/// serialization of objects of this type.
		/// </summary>
		/// <param name="pInfo">A <see cref="SerializationInfo"/> that holds the serialized
		///     object data about the table.</param> 
		/// <param name="pContext">A <see cref="StreamingContext"/>  structure that 
		/// contains contextual information about the source or destination of the serialization.</param> 
		protected ImportAirRoleBadgeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
			: base(pInfo, pContext) {
		}

        #endregion // Constructors

        #region Table Overrides

        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new ImportAirRoleBadge(pRowBuilder);
		}
		
		protected override Type GetRowType() {
			return typeof(ImportAirRoleBadge);
		}

        #endregion // Table Overrides
		
		#region Public Properties
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		} 
		/// <summary>
		/// Provides direct access to the <see cref="DataColumn"/> 
		/// for the corresponding ImportAirRoleBadgeID <see cref="DataProperty" />.
		/// </summary>
		public DataColumn ImportAirRoleBadgeIDColumn {
			get {
				if (mImportAirRoleBadgeIDColumn != null) return mImportAirRoleBadgeIDColumn;
				mImportAirRoleBadgeIDColumn = this.GetColumn("ImportAirRoleBadgeID", true);
				return mImportAirRoleBadgeIDColumn;
			}
		}
		
						
		/// <summary>
		/// Provides direct access to the <see cref="DataColumn"/> 
		/// for the corresponding ImportAirRoleID <see cref="DataProperty" />.
		/// </summary>
		public DataColumn ImportAirRoleIDColumn {
			get {
				if (mImportAirRoleIDColumn != null) return mImportAirRoleIDColumn;
				mImportAirRoleIDColumn = this.GetColumn("ImportAirRoleID", true);
				return mImportAirRoleIDColumn;
			}
		}
		
						
		/// <summary>
		/// Provides direct access to the <see cref="DataColumn"/> 
		/// for the corresponding BadgeID <see cref="DataProperty" />.
		/// </summary>
		public DataColumn BadgeIDColumn {
			get {
				if (mBadgeIDColumn != null) return mBadgeIDColumn;
				mBadgeIDColumn = this.GetColumn("BadgeID", true);
				return mBadgeIDColumn;
			}
		}
		
						
		/// <summary>
		/// Provides direct access to the <see cref="DataColumn"/> 
		/// for the corresponding CreatedOn <see cref="DataProperty" />.
		/// </summary>
		public DataColumn CreatedOnColumn {
			get {
				if (mCreatedOnColumn != null) return mCreatedOnColumn;
				mCreatedOnColumn = this.GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}
		
						
		/// <summary>
		/// Provides direct access to the <see cref="DataColumn"/> 
		/// for the corresponding CreatedBy <see cref="DataProperty" />.
		/// </summary>
		public DataColumn CreatedByColumn {
			get {
				if (mCreatedByColumn != null) return mCreatedByColumn;
				mCreatedByColumn = this.GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}
		
        #endregion // Public Properties
		
		#region Methods

        protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
			mappingInfo.SourceOwnerName = "System";
			mappingInfo.SourceTableName = "ImportAirRoleBadge";

			mappingInfo.ConcurrencyColumnName = "";

			mappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection map = mappingInfo.TableMapping.ColumnMappings;
			
			map.Clear();
			
			map.Add("ImportAirRoleBadgeID", "ImportAirRoleBadgeID");
			map.Add("ImportAirRoleID", "ImportAirRoleID");
			map.Add("BadgeID", "BadgeID");
			map.Add("CreatedOn", "CreatedOn");
			map.Add("CreatedBy", "CreatedBy");

			return mappingInfo;			
        }

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			
			// Init Basic Properties
			this.ImportAirRoleBadgeIDColumn.Caption = "ImportAirRoleBadgeID";
			this.ImportAirRoleIDColumn.Caption = "ImportAirRoleID";
			this.BadgeIDColumn.Caption = "BadgeID";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.CreatedByColumn.Caption = "CreatedBy";
		}

        #endregion // Methods
	}
}
