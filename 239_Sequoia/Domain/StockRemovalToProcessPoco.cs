/*
 * Holds the keys one read needs per removal: the removal, its stock header, its customer and an
 * optional currency.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    public class StockRemovalToProcessPoco
    {
        [Column("StockRemovalID")]
        public Guid StockRemovalId { get; set; }

        [Column("StockHeaderID")]
        public Guid StockHeaderId { get; set; }

        [Column("RemovalCustomerID")]
        public Guid RemovalCustomerId { get; set; }

        /// <summary>
        /// The property name differs from its column, WarehouseValueCurrencyID, so the Column
        /// attribute is required for the mapping.
        /// </summary>
        [Column("WarehouseValueCurrencyID")]
        public Guid? SaleInWarehouseCurrencyId { get; set; }
    }
}
