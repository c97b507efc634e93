/*
 * Defines the typed data table that holds role setting rows and tells the persistence layer how to
 * read and write them. The ten column properties look up each column by name on first use and
 * cache it in a private field. Those properties feed InitColumnProperties, which sets captions.
 * CreateTableMappingInfo binds the table to the ErtsRoleSetting table under the System owner, with
 * a one-to-one column mapping and RowVersion as the concurrency column. UpdateTableMappingInfo
 * then swaps in an incrementing update expression for RowVersion. New rows are built as
 * ErtsRoleSetting objects, so callers that add rows get that row type.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Security;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    /// <summary>
    /// Represents a strongly typed in-memory cache of data.
    /// </summary>
    [Serializable(), BindingBrowsable(false)]          
    public class ErtsRoleSettingDataTable : CyretixBusinessObjectDataTable, IRdbTable
    {                    
        #region Column
        /// <summary>
        /// Each field stays null until its matching property first reads it, and then holds the
        /// cached column.
        /// </summary>
        private DataColumn mErtsRoleIDColumn;
        private DataColumn mRoleIDColumn;
        private DataColumn mNameColumn;
        private DataColumn mIsAirlineFallbackShedColumn;
        private DataColumn mRequireWarehouseLocationColumn;
        private DataColumn mPrintReleaseNoteOnClearanceColumn;
        private DataColumn mCreatePrearrivalFromP5Column;
        private DataColumn mRenominateOnFrnColumn;
        private DataColumn mSplitOnFrdColumn;
        private DataColumn mRowVersionColumn;
            
        #endregion

        #region Constructors and Finalizers
    
        /// <summary>
        /// The table is left empty here; columns are resolved later by name through the lazy
        /// properties.
        /// </summary>
        public  ErtsRoleSettingDataTable()
        {
        }
            
        /// <summary>
        /// Deserialization constructor; the serialization info and context go straight to the base
        /// table, which restores its own state.
        /// </summary>
        protected ErtsRoleSettingDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
        : base(pInfo, pContext) {    
        }  
        #endregion
        #region InternalMethods

        /// <summary>
        /// Selects the data source registered under the key "default" for this table's reads and
        /// writes.
        /// </summary>
        public override string DataSourceKeyName  { get {return "default";}}
        /// <summary>
        /// Rows created through the table's row builder are ErtsRoleSetting instances, which keeps
        /// the row type in line with GetRowType below.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) 
        {
            return new ErtsRoleSetting(pRowBuilder);
        }          
        /// <summary>
        /// Gets the <see cref="System.Type"/> of the underlying <see cref="DataRow "/> 
        /// class used by this table.
        /// </summary>      
        /// <returns>
        /// A <see cref="System.Type"/> object that represents the <see cref="DataRow "/> class.
        /// </returns>
        protected override Type GetRowType() {
            return typeof(ErtsRoleSetting);
        }  
                
        #endregion
        #region PublicProperties

        /// <summary>
        /// Each column property follows the same pattern: return the cached column if set,
        /// otherwise call GetColumn with the column name and true, store the result and return it.
        /// If GetColumn yields null, the field stays null and the lookup runs again on the next
        /// read.
        /// </summary>
        [ System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="String")]           
        public DataColumn ErtsRoleIDColumn { 
            get {
                if(mErtsRoleIDColumn != null) return mErtsRoleIDColumn;
                mErtsRoleIDColumn = GetColumn("ErtsRoleID", true);
                return mErtsRoleIDColumn;
            }
        }
        
        [ System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="String")]           
        public DataColumn RoleIDColumn { 
            get {
                if(mRoleIDColumn != null) return mRoleIDColumn;
                mRoleIDColumn = GetColumn("RoleID", true);
                return mRoleIDColumn;
            }
        }
        
        [ System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="String")]           
        public DataColumn NameColumn { 
            get {
                if(mNameColumn != null) return mNameColumn;
                mNameColumn = GetColumn("Name", true);
                return mNameColumn;
            }
        }
        
        [ System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="String")]           
        public DataColumn IsAirlineFallbackShedColumn { 
            get {
                if(mIsAirlineFallbackShedColumn != null) return mIsAirlineFallbackShedColumn;
                mIsAirlineFallbackShedColumn = GetColumn("IsAirlineFallbackShed", true);
                return mIsAirlineFallbackShedColumn;
            }
        }
        
        [ System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="String")]           
        public DataColumn RequireWarehouseLocationColumn { 
            get {
                if(mRequireWarehouseLocationColumn != null) return mRequireWarehouseLocationColumn;
                mRequireWarehouseLocationColumn = GetColumn("RequireWarehouseLocation", true);
                return mRequireWarehouseLocationColumn;
            }
        }
        
        [ System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="String")]           
        public DataColumn PrintReleaseNoteOnClearanceColumn { 
            get {
                if(mPrintReleaseNoteOnClearanceColumn != null) return mPrintReleaseNoteOnClearanceColumn;
                mPrintReleaseNoteOnClearanceColumn = GetColumn("PrintReleaseNoteOnClearance", true);
                return mPrintReleaseNoteOnClearanceColumn;
            }
        }
        
        [ System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="String")]           
        public DataColumn CreatePrearrivalFromP5Column { 
            get {
                if(mCreatePrearrivalFromP5Column != null) return mCreatePrearrivalFromP5Column;
                mCreatePrearrivalFromP5Column = GetColumn("CreatePrearrivalFromP5", true);
                return mCreatePrearrivalFromP5Column;
            }
        }
        
        [ System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="String")]           
        public DataColumn RenominateOnFrnColumn { 
            get {
                if(mRenominateOnFrnColumn != null) return mRenominateOnFrnColumn;
                mRenominateOnFrnColumn = GetColumn("RenominateOnFrn", true);
                return mRenominateOnFrnColumn;
            }
        }
        
        [ System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="String")]           
        public DataColumn SplitOnFrdColumn { 
            get {
                if(mSplitOnFrdColumn != null) return mSplitOnFrdColumn;
                mSplitOnFrdColumn = GetColumn("SplitOnFrd", true);
                return mSplitOnFrdColumn;
            }
        }
        
        [ System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="String")]           
        public DataColumn RowVersionColumn { 
            get {
                if(mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
            
        #endregion
        #region Public Methods
        
        /// <summary>
        /// Builds the mapping used to load and save rows, keyed by owner System and table
        /// ErtsRoleSetting.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            
            //create table mapping
            RdbTableMappingInfo tvMapping = new RdbTableMappingInfo(this);
            tvMapping.SourceOwnerName = "System";
            tvMapping.SourceTableName = "ErtsRoleSetting";
            // RowVersion is the column the persistence layer uses to detect rows changed by
            // someone else since they were read.
            tvMapping.ConcurrencyColumnName = "RowVersion"; 
            // The star selects every source column; only those named in the mappings below are
            // tied to a table column.
            tvMapping.SourceColumnNames = "*";  
            
            //add columnMappings
            DataColumnMappingCollection ct = tvMapping.TableMapping.ColumnMappings;
            // Clearing first leaves exactly these ten mappings, with no entries carried over from
            // the base mapping.
            ct.Clear();
            // Each source column maps to a table column of the same name, so renaming a database
            // column means changing both strings here.
            ct.Add("ErtsRoleID", "ErtsRoleID");
            ct.Add("RoleID", "RoleID");
            ct.Add("Name", "Name");
            ct.Add("IsAirlineFallbackShed", "IsAirlineFallbackShed");
            ct.Add("RequireWarehouseLocation", "RequireWarehouseLocation");
            ct.Add("PrintReleaseNoteOnClearance", "PrintReleaseNoteOnClearance");
            ct.Add("CreatePrearrivalFromP5", "CreatePrearrivalFromP5");
            ct.Add("RenominateOnFrn", "RenominateOnFrn");
            ct.Add("SplitOnFrd", "SplitOnFrd");
            ct.Add("RowVersion", "RowVersion");
            
            // The returned mapping is the one UpdateTableMappingInfo later adjusts through
            // base.TableMappingInfo.
            return tvMapping;            
        }  
          
        /// <summary>
        /// The base method runs first, and the RowVersion entry is set after it returns, so the
        /// method exits with this entry in the update map.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            // override the default update clause with our own
            base.UpdateTableMappingInfo();
            // The update writes the expression RowVersion+1 instead of the row's in-memory value,
            // so a stored version of 7 becomes 8 on each update.
            base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        } 
        
        /// <summary>
        /// Sets a caption on each of the ten columns, after the base class has set up its own
        /// column properties.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
                        
            // Each caption is the exact column name; reading a property here also fills its cached
            // column field.
            ErtsRoleIDColumn.Caption = "ErtsRoleID";
            RoleIDColumn.Caption = "RoleID";
            NameColumn.Caption = "Name";
            IsAirlineFallbackShedColumn.Caption = "IsAirlineFallbackShed";
            RequireWarehouseLocationColumn.Caption = "RequireWarehouseLocation";
            PrintReleaseNoteOnClearanceColumn.Caption = "PrintReleaseNoteOnClearance";
            CreatePrearrivalFromP5Column.Caption = "CreatePrearrivalFromP5";
            RenominateOnFrnColumn.Caption = "RenominateOnFrn";
            SplitOnFrdColumn.Caption = "SplitOnFrd";
            // RowVersion gets a caption like the others, although its value is kept by the update
            // expression above.
            RowVersionColumn.Caption = "RowVersion";
        }  
        #endregion
    }     
}
