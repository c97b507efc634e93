/*
 * Typed table of discrepancy rows. It builds the concrete NctsUnloadingRemarksDiscrepancy object
 * for each new DataRow, finds each of its eleven DataColumns by name on first use and caches it,
 * and tells the persistence layer where its data comes from: owner Ncts, source
 * NctsUnloadingRemarksView, all source columns, with identity column mappings. The row class
 * reaches its columns only through these accessors, so the names given to GetColumn, the mapping
 * list and the row's EntityColumn names must agree.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;

    [Serializable()]
    [BindingBrowsable(false)]
    public class NctsUnloadingRemarksDiscrepancyDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        
        /// <summary>
        /// Column cache: each field stays null until its accessor first runs and GetColumn returns
        /// the column.
        /// </summary>
        private DataColumn mNctsUnloadingRemarksHeaderIDColumn;
        private DataColumn mNctsUnloadingRemarksItemIDColumn;
        private DataColumn mNctsDeclarationItemIDColumn;
        private DataColumn mItemNumberColumn;
        private DataColumn mGoodsDescriptionColumn;
        private DataColumn mReportedGrossMassColumn;
        private DataColumn mReportedNetMassColumn;
        private DataColumn mReportedCommodityCodeColumn;
        private DataColumn mActualGrossMassColumn;
        private DataColumn mActualNetMassColumn;
        private DataColumn mActualCommodityCodeColumn;

        #region Constructors and Private Members
        /// <summary>
        /// Creates no columns; each one is found by name when first asked for.
        /// </summary>
        public NctsUnloadingRemarksDiscrepancyDataTable() {
        }
        
        /// <summary>
        /// Deserialization constructor; the cache fields start null afterwards and fill again on
        /// first access.
        /// </summary>
        protected NctsUnloadingRemarksDiscrepancyDataTable(SerializationInfo pInfo, StreamingContext pContext)  : 
                base(pInfo, pContext) {
        }
        #endregion

        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            // Every row this table creates is the concrete subclass, and the row's TypedTable cast
            // relies on this pairing from the other side.
            return new NctsUnloadingRemarksDiscrepancy(pRowBuilder);
        }
        
        protected override Type GetRowType() {
            // Must name the same type that NewRowFromBuilder constructs.
            return typeof(NctsUnloadingRemarksDiscrepancy);
        }

        #region Properties
        public override string DataSourceKeyName{
            // This table uses the data source key "default".
            get {return "default";}
        }

        public DataColumn NctsUnloadingRemarksHeaderIDColumn {
            get {
                // A cache hit returns at once; otherwise the column is looked up by name, stored
                // and returned. If GetColumn returns null, the field stays null and the next
                // access looks it up again. Every column accessor below works this way.
                if ((this.mNctsUnloadingRemarksHeaderIDColumn != null)) {
                    return this.mNctsUnloadingRemarksHeaderIDColumn;
                }
                // This name must match the DataSet side of the mapping and the row's EntityColumn
                // name exactly.
                this.mNctsUnloadingRemarksHeaderIDColumn = base.GetColumn("NctsUnloadingRemarksHeaderID", true);
                return this.mNctsUnloadingRemarksHeaderIDColumn;
            }
        }

        public DataColumn NctsUnloadingRemarksItemIDColumn {
            get {
                if ((this.mNctsUnloadingRemarksItemIDColumn != null)) {
                    return this.mNctsUnloadingRemarksItemIDColumn;
                }
                this.mNctsUnloadingRemarksItemIDColumn = base.GetColumn("NctsUnloadingRemarksItemID", true);
                return this.mNctsUnloadingRemarksItemIDColumn;
            }
        }

        public DataColumn NctsDeclarationItemIDColumn {
            get {
                if ((this.mNctsDeclarationItemIDColumn != null)) {
                    return this.mNctsDeclarationItemIDColumn;
                }
                this.mNctsDeclarationItemIDColumn = base.GetColumn("NctsDeclarationItemID", true);
                return this.mNctsDeclarationItemIDColumn;
            }
        }

        public DataColumn ItemNumberColumn {
            get {
                if ((this.mItemNumberColumn != null)) {
                    return this.mItemNumberColumn;
                }
                this.mItemNumberColumn = base.GetColumn("ItemNumber", true);
                return this.mItemNumberColumn;
            }
        }

        public DataColumn GoodsDescriptionColumn {
            get {
                if ((this.mGoodsDescriptionColumn != null)) {
                    return this.mGoodsDescriptionColumn;
                }
                this.mGoodsDescriptionColumn = base.GetColumn("GoodsDescription", true);
                return this.mGoodsDescriptionColumn;
            }
        }

        public DataColumn ReportedGrossMassColumn {
            get {
                if ((this.mReportedGrossMassColumn != null)) {
                    return this.mReportedGrossMassColumn;
                }
                this.mReportedGrossMassColumn = base.GetColumn("ReportedGrossMass", true);
                return this.mReportedGrossMassColumn;
            }
        }

        public DataColumn ReportedNetMassColumn {
            get {
                if ((this.mReportedNetMassColumn != null)) {
                    return this.mReportedNetMassColumn;
                }
                this.mReportedNetMassColumn = base.GetColumn("ReportedNetMass", true);
                return this.mReportedNetMassColumn;
            }
        }

        public DataColumn ReportedCommodityCodeColumn {
            get {
                if ((this.mReportedCommodityCodeColumn != null)) {
                    return this.mReportedCommodityCodeColumn;
                }
                this.mReportedCommodityCodeColumn = base.GetColumn("ReportedCommodityCode", true);
                return this.mReportedCommodityCodeColumn;
            }
        }

        public DataColumn ActualGrossMassColumn {
            get {
                if ((this.mActualGrossMassColumn != null)) {
                    return this.mActualGrossMassColumn;
                }
                this.mActualGrossMassColumn = base.GetColumn("ActualGrossMass", true);
                return this.mActualGrossMassColumn;
            }
        }

        public DataColumn ActualNetMassColumn {
            get {
                if ((this.mActualNetMassColumn != null)) {
                    return this.mActualNetMassColumn;
                }
                this.mActualNetMassColumn = base.GetColumn("ActualNetMass", true);
                return this.mActualNetMassColumn;
            }
        }

        public DataColumn ActualCommodityCodeColumn {
            get {
                if ((this.mActualCommodityCodeColumn != null)) {
                    return this.mActualCommodityCodeColumn;
                }
                this.mActualCommodityCodeColumn = base.GetColumn("ActualCommodityCode", true);
                return this.mActualCommodityCodeColumn;
            }
        }
        #endregion
        
        #region TableMappingInfo
        protected override TableMappingInfo CreateTableMappingInfo() {
            // Builds the mapping afresh each time it is called.
            RdbTableMappingInfo mi = new RdbTableMappingInfo(this);
            // Reads the view NctsUnloadingRemarksView under owner Ncts and selects every column
            // with "*".
            mi.SourceOwnerName = "Ncts";
            mi.SourceTableName = "NctsUnloadingRemarksView";
            mi.ConcurrencyColumnName = "";
            mi.SourceColumnNames = "*";
            DataColumnMappingCollection columnMappings = mi.TableMapping.ColumnMappings;
            // Cleared first so the mapping holds exactly the eleven pairs below, whatever the new
            // mapping info started with.
            columnMappings.Clear();
            // Each pair uses the same name on both sides. A renamed view column needs only the
            // first argument changed, while renaming the DataSet side also means changing the
            // GetColumn string and the row's EntityColumn name.
            columnMappings.Add("NctsUnloadingRemarksHeaderID", "NctsUnloadingRemarksHeaderID");
            columnMappings.Add("NctsUnloadingRemarksItemID", "NctsUnloadingRemarksItemID");
            columnMappings.Add("NctsDeclarationItemID", "NctsDeclarationItemID");
            columnMappings.Add("ItemNumber", "ItemNumber");
            columnMappings.Add("GoodsDescription", "GoodsDescription");
            columnMappings.Add("ReportedGrossMass", "ReportedGrossMass");
            columnMappings.Add("ReportedNetMass", "ReportedNetMass");
            columnMappings.Add("ReportedCommodityCode", "ReportedCommodityCode");
            columnMappings.Add("ActualGrossMass", "ActualGrossMass");
            columnMappings.Add("ActualNetMass", "ActualNetMass");
            columnMappings.Add("ActualCommodityCode", "ActualCommodityCode");
            return mi;
        }		
        
        protected override void UpdateTableMappingInfo() {
            // Adds nothing beyond the base behaviour.
            base.UpdateTableMappingInfo();
        }
        #endregion
        
        #region Defaults and Captions
        public override void InitColumnProperties() {
            // The base runs first. Reading each column property here also fills the column cache,
            // so every column must exist by this point.
            base.InitColumnProperties();
            // Every caption is set to the column's own name.
            this.NctsUnloadingRemarksHeaderIDColumn.Caption = "NctsUnloadingRemarksHeaderID";
            this.NctsUnloadingRemarksItemIDColumn.Caption = "NctsUnloadingRemarksItemID";
            this.NctsDeclarationItemIDColumn.Caption = "NctsDeclarationItemID";
            this.ItemNumberColumn.Caption = "ItemNumber";
            this.GoodsDescriptionColumn.Caption = "GoodsDescription";
            this.ReportedGrossMassColumn.Caption = "ReportedGrossMass";
            this.ReportedNetMassColumn.Caption = "ReportedNetMass";
            this.ReportedCommodityCodeColumn.Caption = "ReportedCommodityCode";
            this.ActualGrossMassColumn.Caption = "ActualGrossMass";
            this.ActualNetMassColumn.Caption = "ActualNetMass";
            this.ActualCommodityCodeColumn.Caption = "ActualCommodityCode";
        }
        #endregion
    }
}
