/*
 * Defines the Taxline row type and its typed table, which maps ten columns of the
 * Declaration.Taxline source table one-to-one. Rows are produced by the table's NewRowFromBuilder.
 * A Taxline created for an Item goes through the internal Create, which uses the item's
 * PersistenceManager and then attaches the item. The table caches each DataColumn on first access
 * and names RowVersion as the concurrency column in its mapping.
 */
using System;
using System.Data.SqlTypes;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
    /// Represents a row of data in a TaxlineDataTable.
    /// </summary>
    [Serializable()]
    public sealed class Taxline : TaxlineDataRow {
    
        /// <summary>
        /// Chains to the builder constructor with a null builder; as a private member it can be
        /// reached only within Taxline or through reflection.
        /// </summary>
        private Taxline() : this(null) {
        }
        
        public Taxline(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }
        
        /// <summary>
        /// Obtains the new entity from the PersistenceManager of itemToRelateTo, then sets its
        /// Item, so the item must be non-null. A null item fails on the PersistenceManager access
        /// before anything is created. Being internal, this is callable only within this assembly.
        /// </summary>
        internal static Taxline Create(Item itemToRelateTo) {
            Taxline entity = Create<Taxline>(itemToRelateTo.PersistenceManager);
            entity.Item = itemToRelateTo; 
            return entity;
        }
    }
    
    /// <summary>
    /// Represents the strongly named DataTable class.
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class TaxlineDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {

        public TaxlineDataTable() {
        }
        
        /// <summary>
        /// Deserialization constructor for the Serializable table; restoring is left to the base.
        /// </summary>
        protected TaxlineDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
        }
        
        /// <summary>
        /// DataTable.NewRow goes through here, so every row of this table is a Taxline.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            return new Taxline(pRowBuilder);
        }
        
        /// <summary>
        /// Kept consistent with NewRowFromBuilder, which builds the same Taxline type.
        /// </summary>
        protected override System.Type GetRowType() {
            return typeof(Taxline);
        }
        
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        /// <summary>
        /// Null until TaxlineIDColumn is first read. Since only a non-null lookup is kept, a
        /// missing column would be looked up on every access.
        /// </summary>
        private DataColumn mTaxlineIDColumn;
        public DataColumn TaxlineIDColumn {
            get {
                if (mTaxlineIDColumn != null) return mTaxlineIDColumn;
                mTaxlineIDColumn = GetColumn(@"TaxlineID", true); // held in this field for performance sakes
                return mTaxlineIDColumn;
            }
        }
        
        private DataColumn mItemIDColumn;
        public DataColumn ItemIDColumn {
            get {
                if (mItemIDColumn != null) return mItemIDColumn;
                mItemIDColumn = GetColumn(@"ItemID", true); // held in this field for performance sakes
                return mItemIDColumn;
            }
        }
        
        private DataColumn mRateIDColumn;
        public DataColumn RateIDColumn {
            get {
                if (mRateIDColumn != null) return mRateIDColumn;
                mRateIDColumn = GetColumn(@"RateID", true); // held in this field for performance sakes
                return mRateIDColumn;
            }
        }
        
        private DataColumn mOverrideCodeIDColumn;
        public DataColumn OverrideCodeIDColumn {
            get {
                if (mOverrideCodeIDColumn != null) return mOverrideCodeIDColumn;
                mOverrideCodeIDColumn = GetColumn(@"OverrideCodeID", true); // held in this field for performance sakes
                return mOverrideCodeIDColumn;
            }
        }
        
        private DataColumn mTypeIDColumn;
        public DataColumn TypeIDColumn {
            get {
                if (mTypeIDColumn != null) return mTypeIDColumn;
                mTypeIDColumn = GetColumn(@"TypeID", true); // held in this field for performance sakes
                return mTypeIDColumn;
            }
        }
        
        private DataColumn mPaymentMethodIDColumn;
        public DataColumn PaymentMethodIDColumn {
            get {
                if (mPaymentMethodIDColumn != null) return mPaymentMethodIDColumn;
                mPaymentMethodIDColumn = GetColumn(@"PaymentMethodID", true); // held in this field for performance sakes
                return mPaymentMethodIDColumn;
            }
        }
        
        private DataColumn mBaseAmountColumn;
        public DataColumn BaseAmountColumn {
            get {
                if (mBaseAmountColumn != null) return mBaseAmountColumn;
                mBaseAmountColumn = GetColumn(@"BaseAmount", true); // held in this field for performance sakes
                return mBaseAmountColumn;
            }
        }
        
        private DataColumn mBaseQuantityColumn;
        public DataColumn BaseQuantityColumn {
            get {
                if (mBaseQuantityColumn != null) return mBaseQuantityColumn;
                mBaseQuantityColumn = GetColumn(@"BaseQuantity", true); // held in this field for performance sakes
                return mBaseQuantityColumn;
            }
        }
        
        private DataColumn mAmountColumn;
        public DataColumn AmountColumn {
            get {
                if (mAmountColumn != null) return mAmountColumn;
                mAmountColumn = GetColumn(@"Amount", true); // held in this field for performance sakes
                return mAmountColumn;
            }
        }
        
        /// <summary>
        /// Backs RowVersion, the column named below as the mapping's concurrency column.
        /// </summary>
        private DataColumn mRowVersionColumn;
        public DataColumn RowVersionColumn {
            get {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = GetColumn(@"RowVersion", true); // held in this field for performance sakes
                return mRowVersionColumn;
            }
        }
        
        /// <summary>
        /// Maps owner Declaration, table Taxline, and all ten columns to same-named source columns.
        /// For example, BaseQuantity maps to BaseQuantity.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {

            RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);
            tableMapping.SourceOwnerName = @"Declaration";
            tableMapping.SourceTableName = @"Taxline";
            // Unlike the other tables in this document, Taxline names a concurrency column, and it
            // is one of the mapped columns below.
            tableMapping.ConcurrencyColumnName = @"RowVersion";
            tableMapping.SourceColumnNames = @"*";

            DataColumnMappingCollection mappings = tableMapping.TableMapping.ColumnMappings;
            // Clearing first leaves exactly the ten pairs below, with nothing carried over from
            // TableMapping.
            mappings.Clear();

            mappings.Add(@"TaxlineID", @"TaxlineID");
            mappings.Add(@"ItemID", @"ItemID");
            mappings.Add(@"RateID", @"RateID");
            mappings.Add(@"OverrideCodeID", @"OverrideCodeID");
            mappings.Add(@"TypeID", @"TypeID");
            mappings.Add(@"PaymentMethodID", @"PaymentMethodID");
            mappings.Add(@"BaseAmount", @"BaseAmount");
            mappings.Add(@"BaseQuantity", @"BaseQuantity");
            mappings.Add(@"Amount", @"Amount");
            mappings.Add(@"RowVersion", @"RowVersion");
            return tableMapping;
        }
        
        /// <summary>
        /// Adds nothing beyond the base implementation.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

        #region Column and Relation Property Setup
        /// <summary>
        /// Base setup runs before the captions, and each caption is set to the column's own name.
        /// Reading each column property here also fills its cached field.
        /// </summary>
        public override void InitColumnProperties() {

            base.InitColumnProperties();

            TaxlineIDColumn.Caption = @"TaxlineID";
            ItemIDColumn.Caption = @"ItemID";
            RateIDColumn.Caption = @"RateID";
            OverrideCodeIDColumn.Caption = @"OverrideCodeID";
            TypeIDColumn.Caption = @"TypeID";
            PaymentMethodIDColumn.Caption = @"PaymentMethodID";
            BaseAmountColumn.Caption = @"BaseAmount";
            BaseQuantityColumn.Caption = @"BaseQuantity";
            AmountColumn.Caption = @"Amount";
            RowVersionColumn.Caption = @"RowVersion";

        }
        #endregion
    }
}
