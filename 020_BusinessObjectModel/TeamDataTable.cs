/*
 * Defines the data table for team rows and maps its ten columns to the Team table under the System
 * owner. NewRowFromBuilder and GetRowType make each created row a Team. Each column property
 * resolves its DataColumn by name through GetColumn on first access and keeps it in a private
 * field for later calls. CreateTableMappingInfo names RowVersion as the concurrency column and
 * maps every column one-to-one to a source column of the same name. InitColumnProperties then
 * captions each column with its own name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    [BindingBrowsable(false)]
    public class TeamDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        #region Constructors

        public TeamDataTable()
            : base() {
        }

        /// <summary>
        /// Deserialization constructor; passes the serialized state to the base table.
        /// </summary>
        protected TeamDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            // ADO.NET calls this from NewRow, so rows added through this table are Team objects,
            // as TeamDataRow's accessors expect.
            return new Team(pRowBuilder);
        }

        protected override System.Type GetRowType() {
            // Must name the same type that NewRowFromBuilder creates; DataTable uses it when
            // building typed row arrays.
            return typeof(Team);
        }

        #endregion

        #region Strong-typed Columns Accessor
        /// <summary>
        /// The same data source key that TaxTypeDataTable returns.
        /// </summary>
        public override string DataSourceKeyName { get { return "default"; } }

        public DataColumn TeamIDColumn {
            get {
                // Lazy cache: the first non-null result of GetColumn is kept; a null result is not
                // stored, so the lookup repeats on the next call.
                if ((mTeamIDColumn != null)) return mTeamIDColumn;
                mTeamIDColumn = GetColumn("TeamID", true);
                return mTeamIDColumn;
            }
        }
        private DataColumn mTeamIDColumn;

        public DataColumn SiteIDColumn {
            get {
                if ((mSiteIDColumn != null)) return mSiteIDColumn;
                mSiteIDColumn = GetColumn("SiteID", true);
                return mSiteIDColumn;
            }
        }
        private DataColumn mSiteIDColumn;

        public DataColumn TeamNameColumn {
            get {
                if ((mTeamNameColumn != null)) return mTeamNameColumn;
                mTeamNameColumn = GetColumn("TeamName", true);
                return mTeamNameColumn;
            }
        }
        private DataColumn mTeamNameColumn;

        public DataColumn IsActiveColumn {
            get {
                if ((mIsActiveColumn != null)) return mIsActiveColumn;
                mIsActiveColumn = GetColumn("IsActive", true);
                return mIsActiveColumn;
            }
        }
        private DataColumn mIsActiveColumn;

        public DataColumn DescriptionColumn {
            get {
                if ((mDescriptionColumn != null)) return mDescriptionColumn;
                mDescriptionColumn = GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }
        private DataColumn mDescriptionColumn;

        public DataColumn CreatedOnColumn {
            get {
                if ((mCreatedOnColumn != null)) return mCreatedOnColumn;
                mCreatedOnColumn = GetColumn("CreatedOn", true);
                return mCreatedOnColumn;
            }
        }
        private DataColumn mCreatedOnColumn;

        public DataColumn CreatedByColumn {
            get {
                if ((mCreatedByColumn != null)) return mCreatedByColumn;
                mCreatedByColumn = GetColumn("CreatedBy", true);
                return mCreatedByColumn;
            }
        }
        private DataColumn mCreatedByColumn;

        public DataColumn ModifiedOnColumn {
            get {
                if ((mModifiedOnColumn != null)) return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }
        private DataColumn mModifiedOnColumn;

        public DataColumn ModifiedByColumn {
            get {
                if ((mModifiedByColumn != null)) return mModifiedByColumn;
                mModifiedByColumn = GetColumn("ModifiedBy", true);
                return mModifiedByColumn;
            }
        }
        private DataColumn mModifiedByColumn;

        public DataColumn RowVersionColumn {
            get {
                if ((mRowVersionColumn != null)) return mRowVersionColumn;
                // This is also the column named as ConcurrencyColumnName in
                // CreateTableMappingInfo, so renaming it means changing both places.
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        private DataColumn mRowVersionColumn;
        #endregion
        #region Table Mapping 
        protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
             info.SourceOwnerName = "System";
             info.SourceTableName = "Team";
            // The name given here is also one of the mapped columns added below.
            info.ConcurrencyColumnName = "RowVersion";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection l_ColumnMappings = info.TableMapping.ColumnMappings;
            // Clearing first leaves exactly the ten pairs added below, whatever the new
            // RdbTableMappingInfo already held.
            l_ColumnMappings.Clear();
            l_ColumnMappings.Add("TeamID", "TeamID");
            l_ColumnMappings.Add("SiteID", "SiteID");
            l_ColumnMappings.Add("TeamName", "TeamName");
            l_ColumnMappings.Add("IsActive", "IsActive");
            l_ColumnMappings.Add("Description", "Description");
            l_ColumnMappings.Add("CreatedOn", "CreatedOn");
            l_ColumnMappings.Add("CreatedBy", "CreatedBy");
            l_ColumnMappings.Add("ModifiedOn", "ModifiedOn");
            l_ColumnMappings.Add("ModifiedBy", "ModifiedBy");
            // Ten mappings, one per column accessor above. A new column needs an accessor, a
            // mapping here and a caption in InitColumnProperties.
            l_ColumnMappings.Add("RowVersion", "RowVersion");
            return info;
        }

        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        #endregion
        #region Column Captions
        public override void InitColumnProperties() {
            // The base runs first so these captions come after its setup; touching each accessor
            // here also fills every cached column field.
            base.InitColumnProperties();
            TeamIDColumn.Caption = "TeamID";
            SiteIDColumn.Caption = "SiteID";
            TeamNameColumn.Caption = "TeamName";
            IsActiveColumn.Caption = "IsActive";
            DescriptionColumn.Caption = "Description";
            CreatedOnColumn.Caption = "CreatedOn";
            CreatedByColumn.Caption = "CreatedBy";
            ModifiedOnColumn.Caption = "ModifiedOn";
            ModifiedByColumn.Caption = "ModifiedBy";
            RowVersionColumn.Caption = "RowVersion";
        }
        #endregion
    } // End Class
} // End Namespace
