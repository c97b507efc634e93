/*
 * Typed table for the value buildup rows, backed by the Declaration.ValueBuildup source table. It
 * creates ValueBuildup rows for ADO.NET, exposes each mapped column through a property that looks
 * the column up once and caches it, and builds the table mapping the persistence layer uses. That
 * mapping carries the source owner, the table name, the RowVersion concurrency column and
 * identical source and data column names. InitColumnProperties sets each column's caption to its
 * name after the base initialisation has run.
 */
using System;

using System.Data;

using System.Data.Common;

using System.Data.SqlTypes;

using System.Runtime.Serialization;

using FensaFen.Persistence;

using FensaFen.Persistence.Rdb;

using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable()]
    [BindingBrowsable(false)]
    public class ValueBuildupDataTable:CYRETIXBusinessObjectDataTable, IRdbTable
    {
	    // Fields

        private DataColumn mValueBuildupIDColumn;
        /// <summary>
        /// One cache field per column property below; each starts null and is filled on the first
        /// read of its property.
        /// </summary>
        private DataColumn mSadHeaderIDColumn;
        private DataColumn mForeignAirportIDColumn;
        private DataColumn mAirTransportCostsColumn;
        private DataColumn mFreightChargeAmountColumn;
        private DataColumn mFreightChargeCurrencyIDColumn;
        private DataColumn mDiscountAmountColumn;
        private DataColumn mDiscountCurrencyIDColumn;
        private DataColumn mDiscountPercentColumn;
        private DataColumn mInsuranceAmountColumn;
        private DataColumn mInsuranceCurrencyIDColumn;
        private DataColumn mOtherChargesDeductionsAmountColumn;
        private DataColumn mOtherChargesDeductionsCurrencyIDColumn;
        private DataColumn mVatValueAdjustmentAmountColumn;
        private DataColumn mVatValueAdjustmentCurrencyIDColumn;
        private DataColumn mFreightApportionmentCodeColumn;
        private DataColumn mRowVersionColumn;

	    // Ctor

	    /// <summary>Constructs a new instance.</summary>
        public ValueBuildupDataTable()
        {
        }

	    /// <summary>
	    ///  Constructs a new table.
	    /// </summary>
	    /// <param name="pInfo">SerializationInfo</param>
	    /// <param name="pContext">StreamingContext</param>
        protected ValueBuildupDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }

        /// <summary>
        /// Standard DataTable hook called whenever the table builds a new row; returning
        /// ValueBuildup makes every row of this table the typed row class.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new ValueBuildup(pRowBuilder);
        }

        /// <summary>
        /// Must name the same type that NewRowFromBuilder creates, so the DataTable machinery and
        /// the rows it builds agree on the row class.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(ValueBuildup);
        }

        /// <summary>
        /// Reports the fixed key "default" for every instance of this table.
        /// </summary>
        public override string DataSourceKeyName {
            get { return "default";}
        }

        /// <summary>
        /// Lazy lookup shared by every column property: the first call fetches the column by name
        /// through GetColumn and stores it, later calls return the stored DataColumn; if GetColumn
        /// gives null, nothing is cached and the next call looks it up again.
        /// </summary>
        public DataColumn ValueBuildupIDColumn {
            get {
                if (mValueBuildupIDColumn != null) 
                    return mValueBuildupIDColumn; 
                // The string passed to GetColumn must match the name used in
                // CreateTableMappingInfo and InitColumnProperties, or the property and the mapping
                // refer to different columns.
                mValueBuildupIDColumn = GetColumn("ValueBuildupID", true);
                return mValueBuildupIDColumn;
            }
        }

        public DataColumn SadHeaderIDColumn {
            get {
                if (mSadHeaderIDColumn != null) 
                    return mSadHeaderIDColumn; 
                mSadHeaderIDColumn = GetColumn("SadHeaderID", true);
                return mSadHeaderIDColumn;
            }
        }

        public DataColumn ForeignAirportIDColumn {
            get {
                if (mForeignAirportIDColumn != null) 
                    return mForeignAirportIDColumn; 
                mForeignAirportIDColumn = GetColumn("ForeignAirportID", true);
                return mForeignAirportIDColumn;
            }
        }

        public DataColumn AirTransportCostsColumn {
            get {
                if (mAirTransportCostsColumn != null) 
                    return mAirTransportCostsColumn; 
                mAirTransportCostsColumn = GetColumn("AirTransportCosts", true);
                return mAirTransportCostsColumn;
            }
        }

        /// <summary>
        /// Amount and currency ID columns come in pairs for freight, discount, insurance, other
        /// charges and VAT adjustment; each pair is fetched independently by its own property.
        /// </summary>
        public DataColumn FreightChargeAmountColumn {
            get {
                if (mFreightChargeAmountColumn != null) 
                    return mFreightChargeAmountColumn; 
                mFreightChargeAmountColumn = GetColumn("FreightChargeAmount", true);
                return mFreightChargeAmountColumn;
            }
        }

        public DataColumn FreightChargeCurrencyIDColumn {
            get {
                if (mFreightChargeCurrencyIDColumn != null) 
                    return mFreightChargeCurrencyIDColumn; 
                mFreightChargeCurrencyIDColumn = GetColumn("FreightChargeCurrencyID", true);
                return mFreightChargeCurrencyIDColumn;
            }
        }

        public DataColumn DiscountAmountColumn {
            get {
                if (mDiscountAmountColumn != null) 
                    return mDiscountAmountColumn; 
                mDiscountAmountColumn = GetColumn("DiscountAmount", true);
                return mDiscountAmountColumn;
            }
        }

        public DataColumn DiscountCurrencyIDColumn {
            get {
                if (mDiscountCurrencyIDColumn != null) 
                    return mDiscountCurrencyIDColumn; 
                mDiscountCurrencyIDColumn = GetColumn("DiscountCurrencyID", true);
                return mDiscountCurrencyIDColumn;
            }
        }

        /// <summary>
        /// DiscountPercent has no currency ID column of its own, unlike the discount amount.
        /// </summary>
        public DataColumn DiscountPercentColumn {
            get {
                if (mDiscountPercentColumn != null) 
                    return mDiscountPercentColumn; 
                mDiscountPercentColumn = GetColumn("DiscountPercent", true);
                return mDiscountPercentColumn;
            }
        }

        public DataColumn InsuranceAmountColumn {
            get {
                if (mInsuranceAmountColumn != null) 
                    return mInsuranceAmountColumn; 
                mInsuranceAmountColumn = GetColumn("InsuranceAmount", true);
                return mInsuranceAmountColumn;
            }
        }

        public DataColumn InsuranceCurrencyIDColumn {
            get {
                if (mInsuranceCurrencyIDColumn != null) 
                    return mInsuranceCurrencyIDColumn; 
                mInsuranceCurrencyIDColumn = GetColumn("InsuranceCurrencyID", true);
                return mInsuranceCurrencyIDColumn;
            }
        }

        public DataColumn OtherChargesDeductionsAmountColumn {
            get {
                if (mOtherChargesDeductionsAmountColumn != null) 
                    return mOtherChargesDeductionsAmountColumn; 
                mOtherChargesDeductionsAmountColumn = GetColumn("OtherChargesDeductionsAmount", true);
                return mOtherChargesDeductionsAmountColumn;
            }
        }

        public DataColumn OtherChargesDeductionsCurrencyIDColumn {
            get {
                if (mOtherChargesDeductionsCurrencyIDColumn != null) 
                    return mOtherChargesDeductionsCurrencyIDColumn; 
                mOtherChargesDeductionsCurrencyIDColumn = GetColumn("OtherChargesDeductionsCurrencyID", true);
                return mOtherChargesDeductionsCurrencyIDColumn;
            }
        }

        public DataColumn VatValueAdjustmentAmountColumn {
            get {
                if (mVatValueAdjustmentAmountColumn != null) 
                    return mVatValueAdjustmentAmountColumn; 
                mVatValueAdjustmentAmountColumn = GetColumn("VatValueAdjustmentAmount", true);
                return mVatValueAdjustmentAmountColumn;
            }
        }

        public DataColumn VatValueAdjustmentCurrencyIDColumn {
            get {
                if (mVatValueAdjustmentCurrencyIDColumn != null) 
                    return mVatValueAdjustmentCurrencyIDColumn; 
                mVatValueAdjustmentCurrencyIDColumn = GetColumn("VatValueAdjustmentCurrencyID", true);
                return mVatValueAdjustmentCurrencyIDColumn;
            }
        }

        public DataColumn FreightApportionmentCodeColumn {
            get {
                if (mFreightApportionmentCodeColumn != null) 
                    return mFreightApportionmentCodeColumn; 
                mFreightApportionmentCodeColumn = GetColumn("FreightApportionmentCode", true);
                return mFreightApportionmentCodeColumn;
            }
        }

        /// <summary>
        /// RowVersion is the column named as the concurrency column in CreateTableMappingInfo, so
        /// it must stay mapped for that setting to resolve.
        /// </summary>
        public DataColumn RowVersionColumn {
            get {
                if (mRowVersionColumn != null) 
                    return mRowVersionColumn; 
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }


        #region Table Mapping Methods

        /// <returns>Returns the defined TableMappingInfo for this table.</returns>
        protected override TableMappingInfo CreateTableMappingInfo() {
            // SourceColumnNames is set to "*", and ConcurrencyColumnName points at RowVersion,
            // which also appears in the explicit column list below.
            var info = new RdbTableMappingInfo(this) {
                SourceOwnerName = @"Declaration",
                SourceTableName = @"ValueBuildup",
                ConcurrencyColumnName = @"RowVersion",
                SourceColumnNames = "*"
            };
            // Any mappings already present are cleared first so the table maps exactly the 17
            // columns listed, each to a data column of the same name.
            var columnMappings = info.TableMapping.ColumnMappings;
            columnMappings.Clear();
            // Each Add call pairs a source column with a DataSet column; renaming a column means
            // changing both strings here as well as the property lookup above.
            columnMappings.Add(@"ValueBuildupID", @"ValueBuildupID");
            columnMappings.Add(@"SadHeaderID", @"SadHeaderID");
            columnMappings.Add(@"ForeignAirportID", @"ForeignAirportID");
            columnMappings.Add(@"AirTransportCosts", @"AirTransportCosts");
            columnMappings.Add(@"FreightChargeAmount", @"FreightChargeAmount");
            columnMappings.Add(@"FreightChargeCurrencyID", @"FreightChargeCurrencyID");
            columnMappings.Add(@"DiscountAmount", @"DiscountAmount");
            columnMappings.Add(@"DiscountCurrencyID", @"DiscountCurrencyID");
            columnMappings.Add(@"DiscountPercent", @"DiscountPercent");
            columnMappings.Add(@"InsuranceAmount", @"InsuranceAmount");
            columnMappings.Add(@"InsuranceCurrencyID", @"InsuranceCurrencyID");
            columnMappings.Add(@"OtherChargesDeductionsAmount", @"OtherChargesDeductionsAmount");
            columnMappings.Add(@"OtherChargesDeductionsCurrencyID", @"OtherChargesDeductionsCurrencyID");
            columnMappings.Add(@"VatValueAdjustmentAmount", @"VatValueAdjustmentAmount");
            columnMappings.Add(@"VatValueAdjustmentCurrencyID", @"VatValueAdjustmentCurrencyID");
            columnMappings.Add(@"FreightApportionmentCode", @"FreightApportionmentCode");
            // RowVersion is the last of the 17 mappings, matching the 17 cached column fields and
            // the 17 captions set in InitColumnProperties.
            columnMappings.Add(@"RowVersion", @"RowVersion");
            return info;
        }

        /// <summary>
        /// Delegates entirely to the base class; no table-specific adjustment is made after the
        /// mapping is created.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }



        #endregion

        #region InitColumnProperties Method

        /// <summary>
        /// Sets each column caption to the column's own name.
        /// </summary>
        public override void InitColumnProperties() {
            // The base initialisation runs first, so the captions assigned below replace any set
            // by the base.
            base.InitColumnProperties();
            // Reading each column property here also fills its cache field, so after this method
            // every column lookup is already stored.
            ValueBuildupIDColumn.Caption = "ValueBuildupID";
            SadHeaderIDColumn.Caption = "SadHeaderID";
            ForeignAirportIDColumn.Caption = "ForeignAirportID";
            AirTransportCostsColumn.Caption = "AirTransportCosts";
            FreightChargeAmountColumn.Caption = "FreightChargeAmount";
            FreightChargeCurrencyIDColumn.Caption = "FreightChargeCurrencyID";
            DiscountAmountColumn.Caption = "DiscountAmount";
            DiscountCurrencyIDColumn.Caption = "DiscountCurrencyID";
            DiscountPercentColumn.Caption = "DiscountPercent";
            InsuranceAmountColumn.Caption = "InsuranceAmount";
            InsuranceCurrencyIDColumn.Caption = "InsuranceCurrencyID";
            OtherChargesDeductionsAmountColumn.Caption = "OtherChargesDeductionsAmount";
            OtherChargesDeductionsCurrencyIDColumn.Caption = "OtherChargesDeductionsCurrencyID";
            VatValueAdjustmentAmountColumn.Caption = "VatValueAdjustmentAmount";
            VatValueAdjustmentCurrencyIDColumn.Caption = "VatValueAdjustmentCurrencyID";
            FreightApportionmentCodeColumn.Caption = "FreightApportionmentCode";
            // RowVersion receives a caption like the data columns, though it is the concurrency
            // column rather than business data.
            RowVersionColumn.Caption = "RowVersion";
        }
        #endregion
    }
}
