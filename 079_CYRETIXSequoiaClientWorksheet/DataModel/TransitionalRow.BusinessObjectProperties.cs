/*
 * Declares the row's tagged properties, each an auto-property marked with a BusinessObject
 * attribute. The attribute's first argument is always "businessObject" and its second is a name
 * that often differs from the property name, as GoodsDescription carries "Description". Text
 * values are strings and numeric ones are nullable decimals, so null stands for "no value" rather
 * than zero. The setters only store values and do not raise PropertyChanged themselves.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using System.ComponentModel;
using System;

namespace CYRETIX.Sequoia.Client.Worksheet.DataModel
{
    public partial class TransitionalRow : INotifyPropertyChanged
    {
        #region Business Object Properties
        [BusinessObject("businessObject", "Description")]
        public string GoodsDescription
        {
            get;
            set;
        }
                
        /// <summary>
        /// The attribute carries "CommodityCodeCaption", not the property name, so renaming either
        /// one leaves the other unchanged.
        /// </summary>
        [BusinessObject("businessObject", "CommodityCodeCaption")]
        public string CommodityCode
        {
            get;
            set;
        }

        /// <summary>
        /// No check here ties this value to ItemNetMass, and either may be null on its own.
        /// </summary>
        [BusinessObject("businessObject", "Gross")]
        public decimal? ItemGrossMass
        {
            get;
            set;
        }

        [BusinessObject("businessObject", "Preference")]
        public string PreferenceCode
        {
            get;
            set;
        }

        [BusinessObject("businessObject", "Procedure")]
        public string CustomsProcedureCode
        {
            get;
            set;
        }

        [BusinessObject("businessObject", "Net")]
        public decimal? ItemNetMass
        {
            get;
            set;
        }

        [BusinessObject("businessObject", "QuotaOrderNumber")]
        public string QuotaOrderNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Only this property sets PauseNotification = true on its attribute; every other property
        /// leaves it at its default.
        /// </summary>
        [BusinessObject("businessObject", "QuantitySimple", PauseNotification = true)]
        public decimal? Quantity
        {
            get;
            set;
        }

        [BusinessObject("businessObject", "Currency")]
        public string Currency
        {
            get;
            set;
        }

        [BusinessObject("businessObject", "UnitPrice")]
        public decimal? UnitPrice
        {
            get;
            set;
        }

        /// <summary>
        /// TotalValue is stored as given; nothing here derives it from Quantity and UnitPrice or
        /// recomputes it when they change.
        /// </summary>
        [BusinessObject("businessObject", "TotalValue")]
        public decimal? TotalValue
        {
            get;
            set;
        }

        [BusinessObject("businessObject", "Method")]
        public string ValuationMethodCode
        {
            get;
            set;
        }

        /// <summary>
        /// The property name and the attribute name "SupplementaryQuantity" differ, so each has to
        /// be renamed separately.
        /// </summary>
        [BusinessObject("businessObject", "SupplementaryQuantity")]
        public decimal? ItemThirdQuantity
        {
            get;
            set;
        }

        [BusinessObject("businessObject", "AdjustmentCode")]
        public string ValuationAdjustmentCode
        {
            get;
            set;
        }

        [BusinessObject("businessObject", "AdjustmentPercentage")]
        public decimal? ValuationAdjustmentPercentage
        {
            get;
            set;
        }

        [BusinessObject("businessObject", "StatisticalValue")]
        public decimal? ItemStatisticalValue
        {
            get;
            set;
        }

        [BusinessObject("businessObject", "DangerousGoodsCode")]
        public string UnDangerousGoodsCode
        {
            get;
            set;
        }
        #endregion
    }
}
