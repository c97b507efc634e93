/*
 * Maps the CustomsWarehouse StockItemAiStatement table, one coded statement with its text attached
 * to a stock item through StockItemID.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    using CYRETIX.Sequoia.Common.Query;
    using global::PetaPoco;
    using System;
    using Group = CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;

    /// <summary>
    /// Stock Item Aircraft Item Statement Poco
    /// </summary>
    [TableName("[CustomsWarehouse].[StockItemAiStatement]")]
    [PrimaryKey("StockItemAiStatementID", autoIncrement = false)]
    public class StockItemAiStatementPoco
    {
        /// <summary>
        /// Not auto-incremented, so callers supply this Guid before insert.
        /// </summary>
        [Column("StockItemAiStatementID")]
        public Guid StockItemAiStatementId { get; set; }

        /// <summary>
        /// Required; nothing here makes it unique, so several statements can share one stock item.
        /// </summary>
        [Column("StockItemID")]
        public Guid StockItemId { get; set; }

        [Column("AiStatementCode")]
        public string AiStatementCode { get; set; }

        [Column("AiStatementText")]
        public string AiStatementText { get; set; }
    }
}
