/*
 * Maps one row of the StockEventType lookup table. Its key is the StockEventTypeId that
 * StockEventPoco stores.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    [TableName("[CustomsWarehouse].[StockEventType]")]
    [PrimaryKey("StockEventTypeID", autoIncrement = false)]
    public class StockEventTypePoco
    {
        [Column("StockEventTypeID")]
        public Guid StockEventTypeId { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }
    }
}
