using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.Transactions;


using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce{
	#region Entity DataTable

	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [System.SerializableAttribute()]
    [BindingBrowsableAttribute(false)]
	public class EntryRouteDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {

		#region Constructors

		/// <summary>
		/// Creates a new instance of the table.
		/// </summary>
		public EntryRouteDataTable() {
		}

		/// <summary>
		/// Creates an instance of the table from serialized data.
		/// </summary>
		protected EntryRouteDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}

		#endregion
    
		#region Schema property accessors
        
		/// <summary>
		/// Gets the data source key name of this table.
		/// </summary>
		public override string DataSourceKeyName {
			get { return "default"; }
		}

	    private DataColumn mEntryRouteIDColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>EntryRouteID</c> column.
		/// </summary>
		public DataColumn EntryRouteIDColumn {
			get { return mEntryRouteIDColumn = mEntryRouteIDColumn ?? GetColumn("EntryRouteID", true); }
		}
	    private DataColumn mCodeColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>Code</c> column.
		/// </summary>
		public DataColumn CodeColumn {
			get { return mCodeColumn = mCodeColumn ?? GetColumn("Code", true); }
		}
	    private DataColumn mDescriptionColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>Description</c> column.
		/// </summary>
		public DataColumn DescriptionColumn {
			get { return mDescriptionColumn = mDescriptionColumn ?? GetColumn("Description", true); }
		}
	    private DataColumn mModifiedOnColumn;
		/// <summary>
		/// Gets the <see cref="DataColumn">DataColumn</see> instance containing the property metadata 
		/// for the <c>ModifiedOn</c> column.
		/// </summary>
		public DataColumn ModifiedOnColumn {
			get { return mModifiedOnColumn = mModifiedOnColumn ?? GetColumn("ModifiedOn", true); }
		}

		#endregion
		
		#region Table Factory Methods - Protected

		/// <summary>
		/// Creates an instance of the entity DataRow class using the specified DataRowBuilder.
		/// </summary>
        /// <param name="pRowBuilder">The builder used to create the underlying data row for the entity.</param>
		/// <returns>An instance of the entity DataRow class using the specified DataRowBuilder.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new EntryRoute(pRowBuilder);
		}

        /// <summary>
        /// Gets the <see cref="Type">Type</see> instance corresponding to the entity DataRow class.
        /// </summary>
        /// <returns>The <see cref="Type">Type</see> instance corresponding to the entity DataRow class.</returns>
		protected override Type GetRowType() {
			return typeof(EntryRoute);
		}
		
		#endregion

		#region Table Mapping Methods

		/// <summary>
		/// Creates a new TableMappingInfo instance for this table.
		/// </summary>
		/// <returns>Table mapping information for this table.</returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
			TableMappingInfo info = new RdbTableMappingInfo(this) {
				SourceOwnerName = "Declaration", 
				SourceTableName = "EntryRoute",
				ConcurrencyColumnName = "",
				SourceColumnNames = "*"
			};

			DataColumnMappingCollection colMapping = info.TableMapping.ColumnMappings;
            colMapping.Clear();
            colMapping.Add("EntryRouteID", "EntryRouteID");
            colMapping.Add("Code", "Code");
            colMapping.Add("Description", "Description");
            colMapping.Add("ModifiedOn", "ModifiedOn");
			return info;
		} 

        /// <summary>
        /// Updates the table mapping information for this table from the underlying datasource info.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

		#endregion

        /// <summary>
        /// Initializes <c>DataColumn</c> properties that expose runtime metadata about the corresponding underlying data columns. 
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();

            EntryRouteIDColumn.Caption = "EntryRouteID";
            CodeColumn.Caption = "Code";
            DescriptionColumn.Caption = "Description";
            ModifiedOnColumn.Caption = "ModifiedOn";
        }
	}

	#endregion
}
