namespace CYRETIX.Sequoia.BusinessObjectModel 
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    [Serializable()]
    [BindingBrowsable(false)]
    public class SensitiveGoodsDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="SensitiveGoodsID"/>.
        /// </summary>
        private System.Data.DataColumn mSensitiveGoodsIDColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="NctsDeclarationItemID"/>.
        /// </summary>
        private System.Data.DataColumn mNctsDeclarationItemIDColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="Code"/>.
        /// </summary>
        private System.Data.DataColumn mCodeColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="Quantity"/>.
        /// </summary>
        private System.Data.DataColumn mQuantityColumn;

        /// <summary>
        /// Initializes a new instance of the <c>SensitiveGoodsDataTable</c> class.
        /// </summary>
        public SensitiveGoodsDataTable() { }
        /// <summary>
        /// SerializationInfo constructor.
        /// </summary>
        protected SensitiveGoodsDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }
        /// <summary>
        /// Create a new typed row.
        /// </summary>
        /// <param name="pRowBuilder">
        /// Used to initialize the new row.
        /// </param>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            return new SensitiveGoods(pRowBuilder);
        }
        /// <summary>
        /// Return the concrete row Type.
        /// </summary>
        protected override System.Type GetRowType() {
            return typeof(SensitiveGoods);
        }

        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>SensitiveGoodsID</c>.
        /// </summary>
        public System.Data.DataColumn SensitiveGoodsIDColumn {
            get {
                if (mSensitiveGoodsIDColumn != null) {
                    return mSensitiveGoodsIDColumn;
                }
                mSensitiveGoodsIDColumn = GetColumn("SensitiveGoodsID", true);
                return mSensitiveGoodsIDColumn;
            }
        }

        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>NctsDeclarationItemID</c>.
        /// </summary>
        public System.Data.DataColumn NctsDeclarationItemIDColumn {
            get {
                if (mNctsDeclarationItemIDColumn != null) {
                    return mNctsDeclarationItemIDColumn;
                }
                mNctsDeclarationItemIDColumn = GetColumn("NctsDeclarationItemID", true);
                return mNctsDeclarationItemIDColumn;
            }
        }

        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>Code</c>.
        /// </summary>
        public System.Data.DataColumn CodeColumn {
            get {
                if (mCodeColumn != null) {
                    return mCodeColumn;
                }
                mCodeColumn = GetColumn("Code", true);
                return mCodeColumn;
            }
        }

        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>Quantity</c>.
        /// </summary>
        public System.Data.DataColumn QuantityColumn {
            get {
                if (mQuantityColumn != null) {
                    return mQuantityColumn;
                }
                mQuantityColumn = GetColumn("Quantity", true);
                return mQuantityColumn;
            }
        }
        /// <summary>
        /// Returns an initialized instance of <see cref="TableMappingInfo"/>.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var ti = new RdbTableMappingInfo(this);
            ti.SourceOwnerName = "Ncts";
            ti.SourceTableName = "SensitiveGoods";
            ti.ConcurrencyColumnName = "";
            ti.SourceColumnNames = "*";
            var mappings = ti.TableMapping.ColumnMappings;
			mappings.Clear();
            mappings.Add("SensitiveGoodsID", "SensitiveGoodsID");
            mappings.Add("NctsDeclarationItemID", "NctsDeclarationItemID");
            mappings.Add("Code", "Code");
            mappings.Add("Quantity", "Quantity");
            return ti;
        }

        /// <summary>
        /// This method is called after the TableMappingInfo has been initialized.
        /// It can be used to customize the TableMappingInfo.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

        public override void InitColumnProperties() {
            base.InitColumnProperties();
            SensitiveGoodsIDColumn.Caption = "SensitiveGoodsID";
            NctsDeclarationItemIDColumn.Caption = "NctsDeclarationItemID";
            CodeColumn.Caption = "Code";
            QuantityColumn.Caption = "Quantity";
        }
    }
}
