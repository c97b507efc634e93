/*
 * Holds the values for a removal from a single stock item as plain auto-properties, with no logic
 * of its own. The class carries a dirty-flag aspect attribute, and every property carries the same
 * entity mapping attribute; the class itself only stores values.
 */
using System;
using CYRETIX.Common.Validation;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Extensions;
using CYRETIX.Sequoia.Client.CustomsWarehousing.QuantifyLibrary;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItem.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItem.Common.CopyConstructors;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItem.Extensions;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItem.Fields;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItem.Modifier;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Interfaces;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemoval
{
    /// <summary>
    /// Adds no members, so callers can depend on this class through a type that has exactly the
    /// contract of IAdjustStockItemCommonViewObject.
    /// </summary>
    public interface IRemoveFromSingleStockItemViewObject : IAdjustStockItemCommonViewObject 
    {

    }

    [SetDirtyFlag]
    public class RemoveFromSingleStockItemViewObject : IRemoveFromSingleStockItemViewObject
    {
        #region IAdjustStockItemCommonViewObject Members

        [SequoiaEntityPropertyMapper]
        public string CustomerRemovalReference { get; set; }

        [SequoiaEntityPropertyMapper]
        public string CpcCode { get; set; }

        [SequoiaEntityPropertyMapper]
        public ICountryLookup Destination { get; set; }

        /// <summary>
        /// Non-nullable, so an unset removal date reads as DateTime.MinValue rather than null.
        /// </summary>
        [SequoiaEntityPropertyMapper]
        public DateTime DateOfRemoval { get; set; }

        /// <summary>
        /// Quantity and Value are non-nullable and default to zero, so unlike NetMass and GrossMass
        /// they cannot mark a value as not entered.
        /// </summary>
        [SequoiaEntityPropertyMapper]
        public decimal Quantity { get; set; }

        [SequoiaEntityPropertyMapper]
        public decimal? NetMass { get; set; }

        [SequoiaEntityPropertyMapper]
        public decimal? GrossMass { get; set; }

        [SequoiaEntityPropertyMapper]
        public decimal Value { get; set; }

        [SequoiaEntityPropertyMapper]
        public string Epu { get; set; }

        [SequoiaEntityPropertyMapper]
        public string EntryNumber { get; set; }

        /// <summary>
        /// Nullable, so null means no entry date was given.
        /// </summary>
        [SequoiaEntityPropertyMapper]
        public DateTime? EntryDate { get; set; }

        [SequoiaEntityPropertyMapper]
        public string MovementReferenceNumber { get; set; }

        [SequoiaEntityPropertyMapper]
        public ICurrencyLookup WarehouseValueCurrency { get; set; }

        /// <summary>
        /// Nullable, unlike Value, so a missing warehouse value stays distinguishable from zero.
        /// </summary>
        [SequoiaEntityPropertyMapper]
        public decimal? WarehouseValue { get; set; }


        #endregion
    }
}
