/*
 * Defines the typed row and table for OfflineImport data and maps the table onto a relational
 * source. The table creates OfflineImport rows through NewRowFromBuilder and GetRowType, which
 * must agree on the row type. Its column properties look each column up by name on first read and
 * cache it in a field. CreateTableMappingInfo links the table to the OfflineImport source table
 * under the Declaration owner, with RowVersion as the concurrency column and fifteen same-named
 * column mappings. InitColumnProperties runs the base setup first, then reads every column
 * property, so all cached fields are filled by the time captions are set.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;

    
    /// <summary>
    /// Represents an instance of the OfflineImport table.
    /// </summary>
    [Serializable]
    public sealed class OfflineImport : OfflineImportDataRow {

        /// <summary>
        /// Chains to the builder constructor with a null builder; being private, it can only be
        /// called from inside this class.
        /// </summary>
        private OfflineImport() : 
                this(null) {
        }
        
        /// <summary>
        /// Called by the table's NewRowFromBuilder with the builder that DataTable supplies, so
        /// rows are normally obtained through the table's NewRow rather than constructed directly.
        /// </summary>
        public OfflineImport(System.Data.DataRowBuilder pRowBuilder) : 
        base(pRowBuilder) {
        }
    }
    
    /// <summary>
    /// Represents the strongly named DataTable class.
    /// </summary>
    [global::System.Serializable()]    
    [FensaFen.Util.BindingBrowsable(false)]
    public class OfflineImportDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {
        
        /// <summary>
        /// Each column field starts null and is filled by its property on first read; the field
        /// cache is all the state the column properties share.
        /// </summary>
        private System.Data.DataColumn mOfflineImportIDColumn;
        
        private System.Data.DataColumn mDeclarationIDColumn;
        
        private System.Data.DataColumn mDeclarationSubTypeIDColumn;
        
        private System.Data.DataColumn mAuthorisedTraderIDColumn;
        
        private System.Data.DataColumn mWarehousePremesisIDColumn;
        
        private System.Data.DataColumn mWarehouseSiteIDColumn;
        
        private System.Data.DataColumn mDeclarationUcrColumn;
        
        private System.Data.DataColumn mDeclarationUcrPartNumberColumn;
        
        private System.Data.DataColumn mEntryEpuNumberColumn;
        
        private System.Data.DataColumn mEntryNumberColumn;
        
        private System.Data.DataColumn mEntryTimeColumn;
        
        private System.Data.DataColumn mAcceptanceTimeColumn;
        
        private System.Data.DataColumn mCpcCodeColumn;
        
        private System.Data.DataColumn mIsCfspColumn;
        
        private System.Data.DataColumn mRowVersionColumn;
        
        public OfflineImportDataTable() {
        }
        
        /// <summary>
        /// Deserialization constructor for this serializable table; it passes the stored data to
        /// the base, which does the rebuilding.
        /// </summary>
        protected OfflineImportDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
                base(pInfo, pContext) {
        }

        /// <summary>
        /// DataTable.NewRow routes through this factory, so every row the table creates is an
        /// OfflineImport.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            return new OfflineImport(pRowBuilder);
        }
        
        /// <summary>
        /// Must name the same type that NewRowFromBuilder creates; if the two differed, the table
        /// would report a row type that does not match the rows it actually builds.
        /// </summary>
        protected override System.Type GetRowType() {
            return typeof(OfflineImport);
        }
        
        /// <summary>
        /// Returns the same key, "default", for every instance; nothing in this class varies it.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        /// <summary>
        /// Lazy lookup: the first read calls GetColumn with the column name and true, stores the
        /// result and returns it, and later reads return the stored column directly. If the lookup
        /// yields null, the field stays null and the lookup runs again on the next read. The
        /// remaining column properties follow the same pattern.
        /// </summary>
        public System.Data.DataColumn OfflineImportIDColumn {
            get {
                if ((this.mOfflineImportIDColumn != null)) {
                    return this.mOfflineImportIDColumn;
                }
                // The name string must match the data column name used in CreateTableMappingInfo
                // exactly, or the property and the mapping would refer to different columns.
                this.mOfflineImportIDColumn = base.GetColumn("OfflineImportID", true);
                return this.mOfflineImportIDColumn;
            }
        }
        
        public System.Data.DataColumn DeclarationIDColumn {
            get {
                if ((this.mDeclarationIDColumn != null)) {
                    return this.mDeclarationIDColumn;
                }
                this.mDeclarationIDColumn = base.GetColumn("DeclarationID", true);
                return this.mDeclarationIDColumn;
            }
        }
        
        public System.Data.DataColumn DeclarationSubTypeIDColumn {
            get {
                if ((this.mDeclarationSubTypeIDColumn != null)) {
                    return this.mDeclarationSubTypeIDColumn;
                }
                this.mDeclarationSubTypeIDColumn = base.GetColumn("DeclarationSubTypeID", true);
                return this.mDeclarationSubTypeIDColumn;
            }
        }
        
        public System.Data.DataColumn AuthorisedTraderIDColumn {
            get {
                if ((this.mAuthorisedTraderIDColumn != null)) {
                    return this.mAuthorisedTraderIDColumn;
                }
                this.mAuthorisedTraderIDColumn = base.GetColumn("AuthorisedTraderID", true);
                return this.mAuthorisedTraderIDColumn;
            }
        }
        
        /// <summary>
        /// The name is spelled "WarehousePremesisID" here, in the mapping and in the caption; a
        /// change must be made in all three places and in the source table.
        /// </summary>
        public System.Data.DataColumn WarehousePremesisIDColumn {
            get {
                if ((this.mWarehousePremesisIDColumn != null)) {
                    return this.mWarehousePremesisIDColumn;
                }
                this.mWarehousePremesisIDColumn = base.GetColumn("WarehousePremesisID", true);
                return this.mWarehousePremesisIDColumn;
            }
        }
        
        public System.Data.DataColumn WarehouseSiteIDColumn {
            get {
                if ((this.mWarehouseSiteIDColumn != null)) {
                    return this.mWarehouseSiteIDColumn;
                }
                this.mWarehouseSiteIDColumn = base.GetColumn("WarehouseSiteID", true);
                return this.mWarehouseSiteIDColumn;
            }
        }
        
        public System.Data.DataColumn DeclarationUcrColumn {
            get {
                if ((this.mDeclarationUcrColumn != null)) {
                    return this.mDeclarationUcrColumn;
                }
                this.mDeclarationUcrColumn = base.GetColumn("DeclarationUcr", true);
                return this.mDeclarationUcrColumn;
            }
        }
        
        public System.Data.DataColumn DeclarationUcrPartNumberColumn {
            get {
                if ((this.mDeclarationUcrPartNumberColumn != null)) {
                    return this.mDeclarationUcrPartNumberColumn;
                }
                this.mDeclarationUcrPartNumberColumn = base.GetColumn("DeclarationUcrPartNumber", true);
                return this.mDeclarationUcrPartNumberColumn;
            }
        }
        
        public System.Data.DataColumn EntryEpuNumberColumn {
            get {
                if ((this.mEntryEpuNumberColumn != null)) {
                    return this.mEntryEpuNumberColumn;
                }
                this.mEntryEpuNumberColumn = base.GetColumn("EntryEpuNumber", true);
                return this.mEntryEpuNumberColumn;
            }
        }
        
        public System.Data.DataColumn EntryNumberColumn {
            get {
                if ((this.mEntryNumberColumn != null)) {
                    return this.mEntryNumberColumn;
                }
                this.mEntryNumberColumn = base.GetColumn("EntryNumber", true);
                return this.mEntryNumberColumn;
            }
        }
        
        /// <summary>
        /// EntryTime and AcceptanceTime are separate columns, each mapped and captioned
        /// independently.
        /// </summary>
        public System.Data.DataColumn EntryTimeColumn {
            get {
                if ((this.mEntryTimeColumn != null)) {
                    return this.mEntryTimeColumn;
                }
                this.mEntryTimeColumn = base.GetColumn("EntryTime", true);
                return this.mEntryTimeColumn;
            }
        }
        
        public System.Data.DataColumn AcceptanceTimeColumn {
            get {
                if ((this.mAcceptanceTimeColumn != null)) {
                    return this.mAcceptanceTimeColumn;
                }
                this.mAcceptanceTimeColumn = base.GetColumn("AcceptanceTime", true);
                return this.mAcceptanceTimeColumn;
            }
        }
        
        public System.Data.DataColumn CpcCodeColumn {
            get {
                if ((this.mCpcCodeColumn != null)) {
                    return this.mCpcCodeColumn;
                }
                this.mCpcCodeColumn = base.GetColumn("CpcCode", true);
                return this.mCpcCodeColumn;
            }
        }
        
        public System.Data.DataColumn IsCfspColumn {
            get {
                if ((this.mIsCfspColumn != null)) {
                    return this.mIsCfspColumn;
                }
                this.mIsCfspColumn = base.GetColumn("IsCfsp", true);
                return this.mIsCfspColumn;
            }
        }
        
        /// <summary>
        /// This column's name also appears as ConcurrencyColumnName in the mapping, so renaming it
        /// means updating both.
        /// </summary>
        public System.Data.DataColumn RowVersionColumn {
            get {
                if ((this.mRowVersionColumn != null)) {
                    return this.mRowVersionColumn;
                }
                this.mRowVersionColumn = base.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }
        
        /// <summary>
        /// Builds a new mapping object for this table on each call and returns it;
        /// UpdateTableMappingInfo is the separate hook for changes after creation.
        /// </summary>
        protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
            FensaFen.Persistence.Rdb.RdbTableMappingInfo newTableMappingInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
            // Owner and table name together identify the source as Declaration.OfflineImport.
            newTableMappingInfo.SourceOwnerName = "Declaration";
            newTableMappingInfo.SourceTableName = "OfflineImport";
            // RowVersion is named as the concurrency column and also appears as an ordinary mapped
            // column below.
            newTableMappingInfo.ConcurrencyColumnName = "RowVersion";
            // "*" is passed as the whole column-name list rather than naming the columns one by
            // one.
            newTableMappingInfo.SourceColumnNames = "*";
            System.Data.Common.DataColumnMappingCollection columnMappings = newTableMappingInfo.TableMapping.ColumnMappings;
            // Emptying the collection first ensures that the fifteen Add calls below make up the
            // complete mapping set, with no leftover mappings in the collection.
            columnMappings.Clear();
            // Each pair maps a source column to a data column with the same name. There is one
            // pair for each of the fifteen cached column fields, in the same order.
            columnMappings.Add("OfflineImportID", "OfflineImportID");
            columnMappings.Add("DeclarationID", "DeclarationID");
            columnMappings.Add("DeclarationSubTypeID", "DeclarationSubTypeID");
            columnMappings.Add("AuthorisedTraderID", "AuthorisedTraderID");
            columnMappings.Add("WarehousePremesisID", "WarehousePremesisID");
            columnMappings.Add("WarehouseSiteID", "WarehouseSiteID");
            columnMappings.Add("DeclarationUcr", "DeclarationUcr");
            columnMappings.Add("DeclarationUcrPartNumber", "DeclarationUcrPartNumber");
            columnMappings.Add("EntryEpuNumber", "EntryEpuNumber");
            columnMappings.Add("EntryNumber", "EntryNumber");
            columnMappings.Add("EntryTime", "EntryTime");
            columnMappings.Add("AcceptanceTime", "AcceptanceTime");
            columnMappings.Add("CpcCode", "CpcCode");
            columnMappings.Add("IsCfsp", "IsCfsp");
            columnMappings.Add("RowVersion", "RowVersion");
            return newTableMappingInfo;
        }
        
        /// <summary>
        /// Adds nothing beyond the base behaviour; the table's own mapping details are all set in
        /// CreateTableMappingInfo.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        
        /// <summary>
        /// The base setup runs first, so the captions set here are applied after anything the base
        /// assigns.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            // Reading each column property here also triggers its lazy lookup, so after this
            // method every column field is cached. Each caption is set to the column's own name,
            // which is also the default caption DataColumn shows when none is set.
            this.OfflineImportIDColumn.Caption = "OfflineImportID";
            this.DeclarationIDColumn.Caption = "DeclarationID";
            this.DeclarationSubTypeIDColumn.Caption = "DeclarationSubTypeID";
            this.AuthorisedTraderIDColumn.Caption = "AuthorisedTraderID";
            this.WarehousePremesisIDColumn.Caption = "WarehousePremesisID";
            this.WarehouseSiteIDColumn.Caption = "WarehouseSiteID";
            this.DeclarationUcrColumn.Caption = "DeclarationUcr";
            this.DeclarationUcrPartNumberColumn.Caption = "DeclarationUcrPartNumber";
            this.EntryEpuNumberColumn.Caption = "EntryEpuNumber";
            this.EntryNumberColumn.Caption = "EntryNumber";
            this.EntryTimeColumn.Caption = "EntryTime";
            this.AcceptanceTimeColumn.Caption = "AcceptanceTime";
            this.CpcCodeColumn.Caption = "CpcCode";
            this.IsCfspColumn.Caption = "IsCfsp";
            // RowVersion is captioned last, matching the order of the mappings and of the fields.
            this.RowVersionColumn.Caption = "RowVersion";
        }
    }
}
