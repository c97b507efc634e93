/*
 * Typed DataTable for declaration item rows, built in the same way as the customs office link
 * table but with twenty-five columns. NewRowFromBuilder creates DeclarationItem rows, and each
 * column property looks up its DataColumn by name on first call and caches it in a private field.
 * CreateTableMappingInfo maps the table to source table Item under owner Declaration, with one
 * same-named mapping per column and RowVersion as the concurrency column. InitColumnProperties
 * sets every column's caption to its name. Every column name appears in three places (its
 * accessor, the mapping and the caption), and all three must change together.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    ///<summary>
    ///Represents a strongly named DataTable class.
    ///</summary>
    /// <seealso cref="FensaFen.Persistence.EntityTable"/>
    /// <seealso cref="FensaFen.Persistence.Rdb.RdbTable"/>
    /// <seealso cref="System.Data.DataTable"/>
    [System.SerializableAttribute()]
    [BindingBrowsableAttribute(false)]
    public class DeclarationItemDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
    {
        /// <summary>
        /// Cache fields, one for each of the twenty-five columns, all null until the matching
        /// property is first read; neither constructor sets them.
        /// </summary>
        private DataColumn mItemIDColumn;
        private DataColumn mSadHeaderIDColumn;
        private DataColumn mOriginCountryIDColumn;
        private DataColumn mDispatchCountryIDColumn;
        private DataColumn mDestinationCountryIDColumn;
        private DataColumn mMethodOfPaymentIDColumn;
        private DataColumn mValuationAdjustmentIDColumn;
        private DataColumn mValuationMethodIDColumn;
        private DataColumn mPreferenceCodeIDColumn;
        private DataColumn mItemNumberColumn;
        private DataColumn mGoodsDescriptionColumn;
        private DataColumn mTaricCommodityCodeColumn;
        private DataColumn mFirstAdditionalCodeColumn;
        private DataColumn mSecondAdditonalCodeColumn;
        private DataColumn mGrossMassColumn;
        private DataColumn mCustomsProcedureCodeColumn;
        private DataColumn mNetMassColumn;
        private DataColumn mQuotaOrderNumberColumn;
        private DataColumn mSupplementaryUnitsColumn;
        private DataColumn mItemPriceColumn;
        private DataColumn mThirdQuantityColumn;
        private DataColumn mValuationAdjustmentPercentColumn;
        private DataColumn mStatisticalValueColumn;
        private DataColumn mUNDangerousGoodsColumn;
        /// <summary>
        /// RowVersion is the column named as ConcurrencyColumnName in CreateTableMappingInfo, and
        /// it is also mapped and captioned like the others.
        /// </summary>
        private DataColumn mRowVersionColumn;

        public DeclarationItemDataTable() : base()
        {
        }

        /// <summary>
        /// Serialization constructor that only forwards to the base, so a deserialized table starts
        /// with every column cache empty and fills it on demand.
        /// </summary>
        protected DeclarationItemDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {
        }

        /// <summary>
        /// Called when the table creates a row; returning DeclarationItem is what allows rows of
        /// this table to be treated as that type.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new DeclarationItem(pRowBuilder);
        }

        /// <summary>
        /// Reports the same DeclarationItem type that NewRowFromBuilder creates; the two overrides
        /// must agree.
        /// </summary>
        protected override System.Type GetRowType()
        {
            return typeof(DeclarationItem);
        }

        /// <summary>
        /// Returns the same data source key as DeclarationHeaderEuCustomsOfficeDataTable.
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return @"default";
            }
        }

        public DataColumn ItemIDColumn
        {
            get
            {
                if ((this.mItemIDColumn != null))
                {
                    return this.mItemIDColumn;
                }
                // On first call the column is fetched by name through the base class and stored;
                // later calls return the stored object without a lookup.
                this.mItemIDColumn = base.GetColumn("ItemID", true);
                return this.mItemIDColumn;
            }
        }

        public DataColumn SadHeaderIDColumn
        {
            get
            {
                if ((this.mSadHeaderIDColumn != null))
                {
                    return this.mSadHeaderIDColumn;
                }
                // A null result from GetColumn is not cached, so while the column cannot be found
                // every call repeats the lookup.
                this.mSadHeaderIDColumn = base.GetColumn("SadHeaderID", true);
                return this.mSadHeaderIDColumn;
            }
        }

        public DataColumn OriginCountryIDColumn
        {
            get
            {
                if ((this.mOriginCountryIDColumn != null))
                {
                    return this.mOriginCountryIDColumn;
                }
                // The string passed here is also the DataSet column name mapped in
                // CreateTableMappingInfo, so a rename must be made in both places.
                this.mOriginCountryIDColumn = base.GetColumn("OriginCountryID", true);
                return this.mOriginCountryIDColumn;
            }
        }

        public DataColumn DispatchCountryIDColumn
        {
            get
            {
                if ((this.mDispatchCountryIDColumn != null))
                {
                    return this.mDispatchCountryIDColumn;
                }
                // Same lazy lookup as the other country ID columns, keyed by the exact name
                // DispatchCountryID.
                this.mDispatchCountryIDColumn = base.GetColumn("DispatchCountryID", true);
                return this.mDispatchCountryIDColumn;
            }
        }

        public DataColumn DestinationCountryIDColumn
        {
            get
            {
                if ((this.mDestinationCountryIDColumn != null))
                {
                    return this.mDestinationCountryIDColumn;
                }
                // Cached on first access; InitColumnProperties also reads this property, which
                // fills the cache when captions are set.
                this.mDestinationCountryIDColumn = base.GetColumn("DestinationCountryID", true);
                return this.mDestinationCountryIDColumn;
            }
        }

        public DataColumn MethodOfPaymentIDColumn
        {
            get
            {
                if ((this.mMethodOfPaymentIDColumn != null))
                {
                    return this.mMethodOfPaymentIDColumn;
                }
                // Looked up by the same name that CreateTableMappingInfo maps, MethodOfPaymentID.
                this.mMethodOfPaymentIDColumn = base.GetColumn("MethodOfPaymentID", true);
                return this.mMethodOfPaymentIDColumn;
            }
        }

        public DataColumn ValuationAdjustmentIDColumn
        {
            get
            {
                if ((this.mValuationAdjustmentIDColumn != null))
                {
                    return this.mValuationAdjustmentIDColumn;
                }
                // ValuationAdjustmentID and ValuationAdjustmentPercent are separate columns, each
                // with its own cache field and lookup.
                this.mValuationAdjustmentIDColumn = base.GetColumn("ValuationAdjustmentID", true);
                return this.mValuationAdjustmentIDColumn;
            }
        }

        public DataColumn ValuationMethodIDColumn
        {
            get
            {
                if ((this.mValuationMethodIDColumn != null))
                {
                    return this.mValuationMethodIDColumn;
                }
                this.mValuationMethodIDColumn = base.GetColumn("ValuationMethodID", true);
                return this.mValuationMethodIDColumn;
            }
        }

        public DataColumn PreferenceCodeIDColumn
        {
            get
            {
                if ((this.mPreferenceCodeIDColumn != null))
                {
                    return this.mPreferenceCodeIDColumn;
                }
                // The lookup name must match the mapping entry and caption for PreferenceCodeID.
                this.mPreferenceCodeIDColumn = base.GetColumn("PreferenceCodeID", true);
                return this.mPreferenceCodeIDColumn;
            }
        }

        public DataColumn ItemNumberColumn
        {
            get
            {
                if ((this.mItemNumberColumn != null))
                {
                    return this.mItemNumberColumn;
                }
                // Same lazy, cached lookup, keyed by ItemNumber.
                this.mItemNumberColumn = base.GetColumn("ItemNumber", true);
                return this.mItemNumberColumn;
            }
        }

        public DataColumn GoodsDescriptionColumn
        {
            get
            {
                if ((this.mGoodsDescriptionColumn != null))
                {
                    return this.mGoodsDescriptionColumn;
                }
                this.mGoodsDescriptionColumn = base.GetColumn("GoodsDescription", true);
                return this.mGoodsDescriptionColumn;
            }
        }

        public DataColumn TaricCommodityCodeColumn
        {
            get
            {
                if ((this.mTaricCommodityCodeColumn != null))
                {
                    return this.mTaricCommodityCodeColumn;
                }
                // TaricCommodityCode is fetched and cached like every other column; this class
                // applies no check to its contents.
                this.mTaricCommodityCodeColumn = base.GetColumn("TaricCommodityCode", true);
                return this.mTaricCommodityCodeColumn;
            }
        }

        public DataColumn FirstAdditionalCodeColumn
        {
            get
            {
                if ((this.mFirstAdditionalCodeColumn != null))
                {
                    return this.mFirstAdditionalCodeColumn;
                }
                this.mFirstAdditionalCodeColumn = base.GetColumn("FirstAdditionalCode", true);
                return this.mFirstAdditionalCodeColumn;
            }
        }

        public DataColumn SecondAdditonalCodeColumn
        {
            get
            {
                if ((this.mSecondAdditonalCodeColumn != null))
                {
                    return this.mSecondAdditonalCodeColumn;
                }
                // The lookup uses the name SecondAdditonalCode, spelled exactly as in the mapping
                // and the caption, and all three must stay identical.
                this.mSecondAdditonalCodeColumn = base.GetColumn("SecondAdditonalCode", true);
                return this.mSecondAdditonalCodeColumn;
            }
        }

        public DataColumn GrossMassColumn
        {
            get
            {
                if ((this.mGrossMassColumn != null))
                {
                    return this.mGrossMassColumn;
                }
                // GrossMass and NetMass are looked up and cached independently of each other.
                this.mGrossMassColumn = base.GetColumn("GrossMass", true);
                return this.mGrossMassColumn;
            }
        }

        public DataColumn CustomsProcedureCodeColumn
        {
            get
            {
                if ((this.mCustomsProcedureCodeColumn != null))
                {
                    return this.mCustomsProcedureCodeColumn;
                }
                this.mCustomsProcedureCodeColumn = base.GetColumn("CustomsProcedureCode", true);
                return this.mCustomsProcedureCodeColumn;
            }
        }

        public DataColumn NetMassColumn
        {
            get
            {
                if ((this.mNetMassColumn != null))
                {
                    return this.mNetMassColumn;
                }
                this.mNetMassColumn = base.GetColumn("NetMass", true);
                return this.mNetMassColumn;
            }
        }

        public DataColumn QuotaOrderNumberColumn
        {
            get
            {
                if ((this.mQuotaOrderNumberColumn != null))
                {
                    return this.mQuotaOrderNumberColumn;
                }
                // Cached after the first successful lookup by the name QuotaOrderNumber.
                this.mQuotaOrderNumberColumn = base.GetColumn("QuotaOrderNumber", true);
                return this.mQuotaOrderNumberColumn;
            }
        }

        public DataColumn SupplementaryUnitsColumn
        {
            get
            {
                if ((this.mSupplementaryUnitsColumn != null))
                {
                    return this.mSupplementaryUnitsColumn;
                }
                this.mSupplementaryUnitsColumn = base.GetColumn("SupplementaryUnits", true);
                return this.mSupplementaryUnitsColumn;
            }
        }

        public DataColumn ItemPriceColumn
        {
            get
            {
                if ((this.mItemPriceColumn != null))
                {
                    return this.mItemPriceColumn;
                }
                // ItemPrice is looked up by name and cached the same way as the other columns.
                this.mItemPriceColumn = base.GetColumn("ItemPrice", true);
                return this.mItemPriceColumn;
            }
        }

        public DataColumn ThirdQuantityColumn
        {
            get
            {
                if ((this.mThirdQuantityColumn != null))
                {
                    return this.mThirdQuantityColumn;
                }
                this.mThirdQuantityColumn = base.GetColumn("ThirdQuantity", true);
                return this.mThirdQuantityColumn;
            }
        }

        public DataColumn ValuationAdjustmentPercentColumn
        {
            get
            {
                if ((this.mValuationAdjustmentPercentColumn != null))
                {
                    return this.mValuationAdjustmentPercentColumn;
                }
                this.mValuationAdjustmentPercentColumn = base.GetColumn("ValuationAdjustmentPercent", true);
                return this.mValuationAdjustmentPercentColumn;
            }
        }

        public DataColumn StatisticalValueColumn
        {
            get
            {
                if ((this.mStatisticalValueColumn != null))
                {
                    return this.mStatisticalValueColumn;
                }
                // StatisticalValue and ItemPrice are separate columns, each with its own cached
                // lookup.
                this.mStatisticalValueColumn = base.GetColumn("StatisticalValue", true);
                return this.mStatisticalValueColumn;
            }
        }

        public DataColumn UNDangerousGoodsColumn
        {
            get
            {
                if ((this.mUNDangerousGoodsColumn != null))
                {
                    return this.mUNDangerousGoodsColumn;
                }
                // The name UNDangerousGoods is matched exactly, as in the mapping and the caption.
                this.mUNDangerousGoodsColumn = base.GetColumn("UNDangerousGoods", true);
                return this.mUNDangerousGoodsColumn;
            }
        }

        public DataColumn RowVersionColumn
        {
            get
            {
                if ((this.mRowVersionColumn != null))
                {
                    return this.mRowVersionColumn;
                }
                // This is the column named as the concurrency column in CreateTableMappingInfo.
                this.mRowVersionColumn = base.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }

        protected override TableMappingInfo CreateTableMappingInfo()
        {
            // A new mapping info object is built on each call: owner Declaration, source table
            // Item, and every column mapped under its own name.
            RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
            mappingInfo.SourceOwnerName = "Declaration";
            mappingInfo.SourceTableName = "Item";
            // Differs from DeclarationHeaderEuCustomsOfficeDataTable, which passes an empty
            // string; RowVersion is also mapped below and has its own column property.
            mappingInfo.ConcurrencyColumnName = "RowVersion";
            mappingInfo.SourceColumnNames = "*";
            // Cleared first so the list holds exactly the twenty-five mappings added below,
            // whatever the new info started with.
            mappingInfo.TableMapping.ColumnMappings.Clear();
            // Each Add pairs a source column with the DataSet column of the same name, so columns
            // keep their names between the source and the table.
            mappingInfo.TableMapping.ColumnMappings.Add("ItemID", "ItemID");
            mappingInfo.TableMapping.ColumnMappings.Add("SadHeaderID", "SadHeaderID");
            mappingInfo.TableMapping.ColumnMappings.Add("OriginCountryID", "OriginCountryID");
            mappingInfo.TableMapping.ColumnMappings.Add("DispatchCountryID", "DispatchCountryID");
            mappingInfo.TableMapping.ColumnMappings.Add("DestinationCountryID", "DestinationCountryID");
            mappingInfo.TableMapping.ColumnMappings.Add("MethodOfPaymentID", "MethodOfPaymentID");
            mappingInfo.TableMapping.ColumnMappings.Add("ValuationAdjustmentID", "ValuationAdjustmentID");
            mappingInfo.TableMapping.ColumnMappings.Add("ValuationMethodID", "ValuationMethodID");
            mappingInfo.TableMapping.ColumnMappings.Add("PreferenceCodeID", "PreferenceCodeID");
            mappingInfo.TableMapping.ColumnMappings.Add("ItemNumber", "ItemNumber");
            mappingInfo.TableMapping.ColumnMappings.Add("GoodsDescription", "GoodsDescription");
            mappingInfo.TableMapping.ColumnMappings.Add("TaricCommodityCode", "TaricCommodityCode");
            mappingInfo.TableMapping.ColumnMappings.Add("FirstAdditionalCode", "FirstAdditionalCode");
            // SecondAdditonalCode is mapped with exactly the spelling used by its column property.
            mappingInfo.TableMapping.ColumnMappings.Add("SecondAdditonalCode", "SecondAdditonalCode");
            mappingInfo.TableMapping.ColumnMappings.Add("GrossMass", "GrossMass");
            mappingInfo.TableMapping.ColumnMappings.Add("CustomsProcedureCode", "CustomsProcedureCode");
            mappingInfo.TableMapping.ColumnMappings.Add("NetMass", "NetMass");
            mappingInfo.TableMapping.ColumnMappings.Add("QuotaOrderNumber", "QuotaOrderNumber");
            mappingInfo.TableMapping.ColumnMappings.Add("SupplementaryUnits", "SupplementaryUnits");
            mappingInfo.TableMapping.ColumnMappings.Add("ItemPrice", "ItemPrice");
            mappingInfo.TableMapping.ColumnMappings.Add("ThirdQuantity", "ThirdQuantity");
            mappingInfo.TableMapping.ColumnMappings.Add("ValuationAdjustmentPercent", "ValuationAdjustmentPercent");
            mappingInfo.TableMapping.ColumnMappings.Add("StatisticalValue", "StatisticalValue");
            mappingInfo.TableMapping.ColumnMappings.Add("UNDangerousGoods", "UNDangerousGoods");
            // RowVersion is mapped like any other column and is the same name given as
            // ConcurrencyColumnName above.
            mappingInfo.TableMapping.ColumnMappings.Add("RowVersion", "RowVersion");
            return mappingInfo;
        }

        protected override void UpdateTableMappingInfo()
        {
            // Only defers to the base; any update specific to this table would go after this call.
            base.UpdateTableMappingInfo();
        }

        #region Strongly Typed Properties

        public override void InitColumnProperties()
        {
            // The base initialization runs before any caption is set, and reading each column
            // property below also fills its cache.
            base.InitColumnProperties();
            this.ItemIDColumn.Caption = "ItemID";
            this.SadHeaderIDColumn.Caption = "SadHeaderID";
            this.OriginCountryIDColumn.Caption = "OriginCountryID";
            this.DispatchCountryIDColumn.Caption = "DispatchCountryID";
            this.DestinationCountryIDColumn.Caption = "DestinationCountryID";
            this.MethodOfPaymentIDColumn.Caption = "MethodOfPaymentID";
            this.ValuationAdjustmentIDColumn.Caption = "ValuationAdjustmentID";
            this.ValuationMethodIDColumn.Caption = "ValuationMethodID";
            this.PreferenceCodeIDColumn.Caption = "PreferenceCodeID";
            this.ItemNumberColumn.Caption = "ItemNumber";
            this.GoodsDescriptionColumn.Caption = "GoodsDescription";
            this.TaricCommodityCodeColumn.Caption = "TaricCommodityCode";
            this.FirstAdditionalCodeColumn.Caption = "FirstAdditionalCode";
            this.SecondAdditonalCodeColumn.Caption = "SecondAdditonalCode";
            this.GrossMassColumn.Caption = "GrossMass";
            this.CustomsProcedureCodeColumn.Caption = "CustomsProcedureCode";
            this.NetMassColumn.Caption = "NetMass";
            this.QuotaOrderNumberColumn.Caption = "QuotaOrderNumber";
            this.SupplementaryUnitsColumn.Caption = "SupplementaryUnits";
            this.ItemPriceColumn.Caption = "ItemPrice";
            this.ThirdQuantityColumn.Caption = "ThirdQuantity";
            this.ValuationAdjustmentPercentColumn.Caption = "ValuationAdjustmentPercent";
            this.StatisticalValueColumn.Caption = "StatisticalValue";
            this.UNDangerousGoodsColumn.Caption = "UNDangerousGoods";
            // Last of the twenty-five captions, each equal to its column name, so the caption list
            // matches the mapping list one for one.
            this.RowVersionColumn.Caption = "RowVersion";
        }

        #endregion Strongly Typed Properties
    }
}
