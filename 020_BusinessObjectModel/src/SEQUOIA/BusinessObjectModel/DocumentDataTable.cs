using System;
using System.Data;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Auto generated class to represent the Document table in the Rdb database.
    /// </summary>
    /// <remarks>
    /// PLEASE DO NOT MANUALLY EDIT THIS FILE. To customize the EntityType, modify the <see cref="Document" /> class.
    /// </remarks>
    [Serializable()]
    [BindingBrowsable(false)]
    public class DocumentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        /// <summary>
        /// Constructs the Document table and registers the DocumentDataRow
        /// and <see cref="Document" /> class.
        /// </summary> 
        public DocumentDataTable() { }
    
        /// <summary>
        /// Serialization constructor.
        /// </summary>
        protected DocumentDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }


        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new Document(pRowBuilder);
        }
        
        protected override System.Type GetRowType() {
            return typeof(Document);
        }
    
        #region Table-level Settings

        /// <summary>
        /// Gets the DataSource key name - used to retrieve the DataSource.
        /// </summary>
        public override string DataSourceKeyName
        {
            get { return "default"; }
        }



        #endregion
        
        #region Columns
        
        private DataColumn mDocumentIDColumn;

        /// <summary>
        /// Gets the typed column for database mapping or LINQ usage.
        /// </summary>
        public DataColumn DocumentIDColumn 
        {
            get 
            {
                if (this.mDocumentIDColumn != null) return this.mDocumentIDColumn;
                this.mDocumentIDColumn = this.GetColumn("DocumentID", true);
                return this.mDocumentIDColumn;
            }
        }
        
        private DataColumn mCodeIDColumn;

        /// <summary>
        /// Gets the typed column for database mapping or LINQ usage.
        /// </summary>
        public DataColumn CodeIDColumn 
        {
            get 
            {
                if (this.mCodeIDColumn != null) return this.mCodeIDColumn;
                this.mCodeIDColumn = this.GetColumn("CodeID", true);
                return this.mCodeIDColumn;
            }
        }
        
        private DataColumn mPartColumn;

        /// <summary>
        /// Gets the typed column for database mapping or LINQ usage.
        /// </summary>
        public DataColumn PartColumn 
        {
            get 
            {
                if (this.mPartColumn != null) return this.mPartColumn;
                this.mPartColumn = this.GetColumn("Part", true);
                return this.mPartColumn;
            }
        }
        
        private DataColumn mQuantityColumn;

        /// <summary>
        /// Gets the typed column for database mapping or LINQ usage.
        /// </summary>
        public DataColumn QuantityColumn 
        {
            get 
            {
                if (this.mQuantityColumn != null) return this.mQuantityColumn;
                this.mQuantityColumn = this.GetColumn("Quantity", true);
                return this.mQuantityColumn;
            }
        }
        
        private DataColumn mReferenceColumn;

        /// <summary>
        /// Gets the typed column for database mapping or LINQ usage.
        /// </summary>
        public DataColumn ReferenceColumn 
        {
            get 
            {
                if (this.mReferenceColumn != null) return this.mReferenceColumn;
                this.mReferenceColumn = this.GetColumn("Reference", true);
                return this.mReferenceColumn;
            }
        }
        
        private DataColumn mReasonColumn;

        /// <summary>
        /// Gets the typed column for database mapping or LINQ usage.
        /// </summary>
        public DataColumn ReasonColumn 
        {
            get 
            {
                if (this.mReasonColumn != null) return this.mReasonColumn;
                this.mReasonColumn = this.GetColumn("Reason", true);
                return this.mReasonColumn;
            }
        }
        
        private DataColumn mStatusIDColumn;

        /// <summary>
        /// Gets the typed column for database mapping or LINQ usage.
        /// </summary>
        public DataColumn StatusIDColumn 
        {
            get 
            {
                if (this.mStatusIDColumn != null) return this.mStatusIDColumn;
                this.mStatusIDColumn = this.GetColumn("StatusID", true);
                return this.mStatusIDColumn;
            }
        }
        
        private DataColumn mRowVersionColumn;

        /// <summary>
        /// Gets the typed column for database mapping or LINQ usage.
        /// </summary>
        public DataColumn RowVersionColumn 
        {
            get 
            {
                if (this.mRowVersionColumn != null) return this.mRowVersionColumn;
                this.mRowVersionColumn = this.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }
        #endregion

        #region Table Mapping        
        protected override TableMappingInfo CreateTableMappingInfo() {
            var tableMapping = new RdbTableMappingInfo(this) {
                                     SourceOwnerName = "Declaration", 
                                     SourceTableName = "Document",
            };
            tableMapping.ConcurrencyColumnName = "RowVersion";
            tableMapping.SourceColumnNames = "*";
            System.Data.Common.DataColumnMappingCollection mappings = tableMapping.TableMapping.ColumnMappings;
            mappings.Clear();
            mappings.Add("DocumentID", "DocumentID");
            mappings.Add("CodeID", "CodeID");
            mappings.Add("Part", "Part");
            mappings.Add("Quantity", "Quantity");
            mappings.Add("Reference", "Reference");
            mappings.Add("Reason", "Reason");
            mappings.Add("StatusID", "StatusID");
            mappings.Add("RowVersion", "RowVersion");

            return tableMapping;
        }


        
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        #endregion
        
        #region Init Column Properties
        public override void InitColumnProperties() {
            // Allow base class(es) to initialize properties
            base.InitColumnProperties();
            this.DocumentIDColumn.Caption = "DocumentID";
            this.CodeIDColumn.Caption = "CodeID";
            this.PartColumn.Caption = "Part";
            this.QuantityColumn.Caption = "Quantity";
            this.ReferenceColumn.Caption = "Reference";
            this.ReasonColumn.Caption = "Reason";
            this.StatusIDColumn.Caption = "StatusID";
            this.RowVersionColumn.Caption = "RowVersion";
        }
        #endregion
    }   
}
