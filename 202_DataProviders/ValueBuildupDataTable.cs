/*
 * Defines the DataTable that holds ValueBuildup rows and maps it to table ValueBuildup under owner
 * Declaration. Row creation is routed to ValueBuildup through the DataTable row-factory overrides.
 * Each of the 17 column properties looks its DataColumn up by name on first use and caches it in a
 * private field. CreateTableMappingInfo builds identity column mappings and names RowVersion as
 * the concurrency column, UpdateTableMappingInfo adds the RowVersion increment to the update map,
 * and InitColumnProperties sets each caption to its column name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Transactions;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    [Serializable]
    [BindingBrowsable(false)]
    public class ValueBuildupDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {

        /// <summary>
        /// Parameterless constructor for normal use; the protected one takes the SerializationInfo
        /// and StreamingContext pair that .NET serialization passes when it rebuilds a
        /// [Serializable] DataTable.
        /// </summary>
        public ValueBuildupDataTable() { }
        protected ValueBuildupDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

        /// <summary>
        /// DataTable calls this whenever it makes a row, so every row in this table, new or loaded,
        /// is a ValueBuildup; GetRowType names the same type so that the two agree.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ValueBuildup(pRowBuilder); }
        protected override Type GetRowType() { return typeof(ValueBuildup); }

        /// <summary>
        /// Fixed for every instance of this table class.
        /// </summary>
        public override string DataSourceKeyName {
            get { return "default"; }
        }

        public DataColumn ValueBuildupIDColumn {
            // Lazy lookup: the first call asks GetColumn for "ValueBuildupID" and stores the
            // result in mValueBuildupIDColumn, and later calls return the stored column. If
            // GetColumn returns null, nothing is cached and the lookup runs again on the next
            // call. The other 16 column properties follow this same pattern.
            get {
                if (mValueBuildupIDColumn != null) return mValueBuildupIDColumn;
                mValueBuildupIDColumn = GetColumn("ValueBuildupID", true);
                return mValueBuildupIDColumn;
            }
        }
        /// <summary>
        /// Cache for ValueBuildupIDColumn; null until the first access fills it.
        /// </summary>
        private DataColumn mValueBuildupIDColumn;

        public DataColumn SadHeaderIDColumn {
            get {
                if (mSadHeaderIDColumn != null) return mSadHeaderIDColumn;
                mSadHeaderIDColumn = GetColumn("SadHeaderID", true);
                return mSadHeaderIDColumn;
            }
        }
        private DataColumn mSadHeaderIDColumn;

        public DataColumn ForeignAirportIDColumn {
            get {
                if (mForeignAirportIDColumn != null) return mForeignAirportIDColumn;
                mForeignAirportIDColumn = GetColumn("ForeignAirportID", true);
                return mForeignAirportIDColumn;
            }
        }
        private DataColumn mForeignAirportIDColumn;

        public DataColumn FreightChargeCurrencyIDColumn {
            get {
                if (mFreightChargeCurrencyIDColumn != null) return mFreightChargeCurrencyIDColumn;
                mFreightChargeCurrencyIDColumn = GetColumn("FreightChargeCurrencyID", true);
                return mFreightChargeCurrencyIDColumn;
            }
        }
        private DataColumn mFreightChargeCurrencyIDColumn;

        public DataColumn DiscountCurrencyIDColumn {
            get {
                if (mDiscountCurrencyIDColumn != null) return mDiscountCurrencyIDColumn;
                mDiscountCurrencyIDColumn = GetColumn("DiscountCurrencyID", true);
                return mDiscountCurrencyIDColumn;
            }
        }
        private DataColumn mDiscountCurrencyIDColumn;

        public DataColumn InsuranceCurrencyIDColumn {
            get {
                if (mInsuranceCurrencyIDColumn != null) return mInsuranceCurrencyIDColumn;
                mInsuranceCurrencyIDColumn = GetColumn("InsuranceCurrencyID", true);
                return mInsuranceCurrencyIDColumn;
            }
        }
        private DataColumn mInsuranceCurrencyIDColumn;

        public DataColumn OtherChargesDeductionsCurrencyIDColumn {
            get {
                if (mOtherChargesDeductionsCurrencyIDColumn != null) return mOtherChargesDeductionsCurrencyIDColumn;
                mOtherChargesDeductionsCurrencyIDColumn = GetColumn("OtherChargesDeductionsCurrencyID", true);
                return mOtherChargesDeductionsCurrencyIDColumn;
            }
        }
        private DataColumn mOtherChargesDeductionsCurrencyIDColumn;

        public DataColumn VatValueAdjustmentCurrencyIDColumn {
            get {
                if (mVatValueAdjustmentCurrencyIDColumn != null) return mVatValueAdjustmentCurrencyIDColumn;
                mVatValueAdjustmentCurrencyIDColumn = GetColumn("VatValueAdjustmentCurrencyID", true);
                return mVatValueAdjustmentCurrencyIDColumn;
            }
        }
        private DataColumn mVatValueAdjustmentCurrencyIDColumn;

        public DataColumn AirTransportCostsColumn {
            get {
                if (mAirTransportCostsColumn != null) return mAirTransportCostsColumn;
                mAirTransportCostsColumn = GetColumn("AirTransportCosts", true);
                return mAirTransportCostsColumn;
            }
        }
        private DataColumn mAirTransportCostsColumn;

        public DataColumn FreightChargeAmountColumn {
            get {
                if (mFreightChargeAmountColumn != null) return mFreightChargeAmountColumn;
                mFreightChargeAmountColumn = GetColumn("FreightChargeAmount", true);
                return mFreightChargeAmountColumn;
            }
        }
        private DataColumn mFreightChargeAmountColumn;

        public DataColumn DiscountAmountColumn {
            get {
                if (mDiscountAmountColumn != null) return mDiscountAmountColumn;
                mDiscountAmountColumn = GetColumn("DiscountAmount", true);
                return mDiscountAmountColumn;
            }
        }
        private DataColumn mDiscountAmountColumn;

        public DataColumn DiscountPercentColumn {
            get {
                if (mDiscountPercentColumn != null) return mDiscountPercentColumn;
                mDiscountPercentColumn = GetColumn("DiscountPercent", true);
                return mDiscountPercentColumn;
            }
        }
        private DataColumn mDiscountPercentColumn;

        public DataColumn InsuranceAmountColumn {
            get {
                if (mInsuranceAmountColumn != null) return mInsuranceAmountColumn;
                mInsuranceAmountColumn = GetColumn("InsuranceAmount", true);
                return mInsuranceAmountColumn;
            }
        }
        private DataColumn mInsuranceAmountColumn;

        public DataColumn OtherChargesDeductionsAmountColumn {
            get {
                if (mOtherChargesDeductionsAmountColumn != null) return mOtherChargesDeductionsAmountColumn;
                mOtherChargesDeductionsAmountColumn = GetColumn("OtherChargesDeductionsAmount", true);
                return mOtherChargesDeductionsAmountColumn;
            }
        }
        private DataColumn mOtherChargesDeductionsAmountColumn;

        public DataColumn VatValueAdjustmentAmountColumn {
            get {
                if (mVatValueAdjustmentAmountColumn != null) return mVatValueAdjustmentAmountColumn;
                mVatValueAdjustmentAmountColumn = GetColumn("VatValueAdjustmentAmount", true);
                return mVatValueAdjustmentAmountColumn;
            }
        }
        private DataColumn mVatValueAdjustmentAmountColumn;

        public DataColumn FreightApportionmentCodeColumn {
            get {
                if (mFreightApportionmentCodeColumn != null) return mFreightApportionmentCodeColumn;
                mFreightApportionmentCodeColumn = GetColumn("FreightApportionmentCode", true);
                return mFreightApportionmentCodeColumn;
            }
        }
        private DataColumn mFreightApportionmentCodeColumn;

        public DataColumn RowVersionColumn {
            // RowVersion is also named as the concurrency column and gets its own update
            // expression in UpdateTableMappingInfo below.
            get {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        private DataColumn mRowVersionColumn;

        /// <summary>
        /// Builds the mapping for this table: owner, table name, RowVersion as concurrency column
        /// and "*" as the source column list, followed by a fresh set of column mappings.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var tableMappingInfo = new RdbTableMappingInfo(this) {
                SourceOwnerName = "Declaration",
                SourceTableName = "ValueBuildup",
                ConcurrencyColumnName = "RowVersion",
                SourceColumnNames = "*"
            };
            var columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            // Empties whatever the mapping collection already holds, so after this method it holds
            // exactly the 17 pairs added below, whatever was there before.
            columnMappings.Clear();
            // Each pair maps the source column to the table column of the same name, in the same
            // order as the column properties above; a new column in this table needs its own pair
            // here.
            columnMappings.Add("ValueBuildupID", "ValueBuildupID");
            columnMappings.Add("SadHeaderID", "SadHeaderID");
            columnMappings.Add("ForeignAirportID", "ForeignAirportID");
            columnMappings.Add("FreightChargeCurrencyID", "FreightChargeCurrencyID");
            columnMappings.Add("DiscountCurrencyID", "DiscountCurrencyID");
            columnMappings.Add("InsuranceCurrencyID", "InsuranceCurrencyID");
            columnMappings.Add("OtherChargesDeductionsCurrencyID", "OtherChargesDeductionsCurrencyID");
            columnMappings.Add("VatValueAdjustmentCurrencyID", "VatValueAdjustmentCurrencyID");
            columnMappings.Add("AirTransportCosts", "AirTransportCosts");
            columnMappings.Add("FreightChargeAmount", "FreightChargeAmount");
            columnMappings.Add("DiscountAmount", "DiscountAmount");
            columnMappings.Add("DiscountPercent", "DiscountPercent");
            columnMappings.Add("InsuranceAmount", "InsuranceAmount");
            columnMappings.Add("OtherChargesDeductionsAmount", "OtherChargesDeductionsAmount");
            columnMappings.Add("VatValueAdjustmentAmount", "VatValueAdjustmentAmount");
            columnMappings.Add("FreightApportionmentCode", "FreightApportionmentCode");
            columnMappings.Add("RowVersion", "RowVersion");
            return tableMappingInfo;
        }

        /// <summary>
        /// Runs the base update first and sets the RowVersion entry after it, so this entry is the
        /// one in place when the method returns even if the base wrote to the same key.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
            // Sets RowVersion+1 as the update expression for RowVersion, so an update raises the
            // stored version by one, for example from 7 to 8.
            TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        }

        #region Column Caption Helper Methods

        /// <summary>
        /// Calls the base first, then sets each caption to the column's own name. Reading every
        /// column property here also fills all 17 column caches through their lazy lookups.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            ValueBuildupIDColumn.Caption = "ValueBuildupID";
            SadHeaderIDColumn.Caption = "SadHeaderID";
            ForeignAirportIDColumn.Caption = "ForeignAirportID";
            FreightChargeCurrencyIDColumn.Caption = "FreightChargeCurrencyID";
            DiscountCurrencyIDColumn.Caption = "DiscountCurrencyID";
            InsuranceCurrencyIDColumn.Caption = "InsuranceCurrencyID";
            OtherChargesDeductionsCurrencyIDColumn.Caption = "OtherChargesDeductionsCurrencyID";
            VatValueAdjustmentCurrencyIDColumn.Caption = "VatValueAdjustmentCurrencyID";
            AirTransportCostsColumn.Caption = "AirTransportCosts";
            FreightChargeAmountColumn.Caption = "FreightChargeAmount";
            DiscountAmountColumn.Caption = "DiscountAmount";
            DiscountPercentColumn.Caption = "DiscountPercent";
            InsuranceAmountColumn.Caption = "InsuranceAmount";
            OtherChargesDeductionsAmountColumn.Caption = "OtherChargesDeductionsAmount";
            VatValueAdjustmentAmountColumn.Caption = "VatValueAdjustmentAmount";
            FreightApportionmentCodeColumn.Caption = "FreightApportionmentCode";
            // RowVersion gets a caption like the data columns even though it carries the
            // concurrency value.
            RowVersionColumn.Caption = "RowVersion";
        }

        #endregion
    }
}
