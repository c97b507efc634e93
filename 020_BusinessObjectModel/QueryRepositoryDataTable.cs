#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using System.Runtime.Serialization;
    using System.Data.Common;
  
    /// <summary>
    /// Represents the strongly named DataTable class.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class QueryRepositoryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        private DataColumn mQueryRepositoryIDColumn;
        private DataColumn mDisplayNameColumn;
    
		#region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="QueryRepositoryDataTable" />.
        /// </summary>
        public QueryRepositoryDataTable() {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="QueryRepositoryDataTable" /> when deserializing.
        /// </summary>
        protected QueryRepositoryDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        #endregion

		#region New Row

        /// <summary>
        /// Generates a new typed entity from a <see cref="DataRowBuilder" />.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new QueryRepository(pRowBuilder);
        }


        /// <summary>
        /// Returns the <see cref="Type" /> of the typed entity held by this <c>EntityTable</c>.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(QueryRepository);
        }

        #endregion

		#region DataSourceKeyName

        /// <summary>
        /// Gets the name of the <c>DataSource</c> that this <c>EntityTable</c> is attached to.
        /// </summary>
        public override string DataSourceKeyName {
            get { return "default"; }
        }

        #endregion

        #region Columns
    
        /// <summary>
        /// Gets the <see cref="DataColumn" /> that holds the primary key value for each row in this table.
        /// </summary>
        public DataColumn QueryRepositoryIDColumn {
            get {
                if (mQueryRepositoryIDColumn != null) {
					return mQueryRepositoryIDColumn;
				} else {
					mQueryRepositoryIDColumn = GetColumn("QueryRepositoryID", true); 
					return mQueryRepositoryIDColumn;
				} 
            }
        }

        public DataColumn DisplayNameColumn {
            get {
                if (mDisplayNameColumn != null) {
					return mDisplayNameColumn;
				} else {
					mDisplayNameColumn = GetColumn("DisplayName", true); 
					return mDisplayNameColumn;
				} 
            }
        }

        #endregion

        #region TableMappingInfo

        /// <summary>
        /// Creates mapping object for this <c>EntityTable</c>.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var info = new RdbTableMappingInfo(this);

            info.SourceOwnerName = @"Query";
			info.SourceTableName = @"QueryRepository";
			info.ConcurrencyColumnName = "";
                info.SourceColumnNames = @"*";

            // Initialize DestinationColumns to the same values as the SourceColumns

            var tableMapping      = info.TableMapping;
            var columnMappings    = tableMapping.ColumnMappings;

            columnMappings.Clear();
            columnMappings.Add("QueryRepositoryID", "QueryRepositoryID");
            columnMappings.Add("DisplayName", "DisplayName");
            return info;
        }
    
        /// <summary>
        /// Updates the mapping object for this <c>EntityTable</c>.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
                
        /// <summary>
        /// Initializes shared properties for each instance of this <c>EntityTable</c> class.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            QueryRepositoryIDColumn.Caption = @"QueryRepositoryID";
			DisplayNameColumn.Caption = @"DisplayName";
        }
        #endregion
    }
}
#pragma warning restore 1591
