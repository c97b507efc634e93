using System;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.<br />
	/// You can use the strongly-typed <b>IdentificationReferenceType</b> extension classes derived from <b>IdentificationReferenceTypeDataRow</b> to access
	/// a <b>IdentificationReferenceType</b>'s data and any related entities from the its cache.
	/// </summary>
	[Serializable()]
	[FensaFen.Util.BindingBrowsableAttribute(false)]
	public class IdentificationReferenceTypeDataTable : EntityTable, IRdbTable {
		
		#region Member Variables
		private DataColumn mIdentificationReferenceTypeIDColumn;
		private DataColumn mNameColumn;
        #endregion // Member Variables
		
		#region Constructors
		
		
		
		/// <summary>
        /// Standard Constructor
        /// Intended for programmatic use to create new BOs.
        /// Only physical properties are added to the schema.
        /// </summary>
		public IdentificationReferenceTypeDataTable() {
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
		protected IdentificationReferenceTypeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
			: base(pInfo, pContext) {
		}

        #endregion // Constructors

        #region Table Overrides

        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new IdentificationReferenceType(pRowBuilder);
		}
		
		protected override Type GetRowType() {
			return typeof(IdentificationReferenceType);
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
		/// for the corresponding IdentificationReferenceTypeID <see cref="DataProperty" />.
		/// </summary>
		public DataColumn IdentificationReferenceTypeIDColumn {
			get {
				if (mIdentificationReferenceTypeIDColumn != null) return mIdentificationReferenceTypeIDColumn;
				mIdentificationReferenceTypeIDColumn = this.GetColumn("IdentificationReferenceTypeID", true);
				return mIdentificationReferenceTypeIDColumn;
			}
		}
		
						
		/// <summary>
		/// Provides direct access to the <see cref="DataColumn"/> 
		/// for the corresponding Name <see cref="DataProperty" />.
		/// </summary>
		public DataColumn NameColumn {
			get {
				if (mNameColumn != null) return mNameColumn;
				mNameColumn = this.GetColumn("Name", true);
				return mNameColumn;
			}
		}
		
        #endregion // Public Properties
		
		#region Methods

        protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
			mappingInfo.SourceOwnerName = "Dormelio";
			mappingInfo.SourceTableName = "IdentificationReferenceType";

			mappingInfo.ConcurrencyColumnName = "";

			mappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection map = mappingInfo.TableMapping.ColumnMappings;
			
			map.Clear();
			
			map.Add("IdentificationReferenceTypeID", "IdentificationReferenceTypeID");
			map.Add("Name", "Name");

			return mappingInfo;			
        }

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			
			// Init Basic Properties
			this.IdentificationReferenceTypeIDColumn.Caption = "IdentificationReferenceTypeID";
			this.NameColumn.Caption = "Name";
		}

        #endregion // Methods
	}
}
