/*
 * Flattens a stock removal, together with its item and header details, into one row. The parties,
 * country, state and duty status are already reduced to text.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    using System;

    public interface IStockRemovalFind : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// This is the only Guid among these properties; every other related entity appears as
        /// text.
        /// </summary>
        Guid StockHeaderId { get; set; }

        string StockRemovalReference { get; set; }

        DateTime StockRemovalCreated { get; set; }

        /// <summary>
        /// Text here, while IStockRemoval.CreatedBy is a Guid.
        /// </summary>
        string CreatedBy { get; set; }

        string Owner { get; set; }

        string Depositor { get; set; }

        decimal RemovalQuantity { get; set; }

        string RemovalCustomer { get; set; }

        string RemovalCpcCode { get; set; }

        DateTime? RemovalDate { get; set; }

        string DestinationCountry { get; set; }

        string CustomerRemovalReference { get; set; }
        
          /// <summary>
          /// Text here, whereas IStockRemoval.DutyPaid and IWarehouseStockSummary.DutyStatus are
          /// bools.
          /// </summary>
          string DutyStatus { get; set; }

        string State { get; set; }

        DateTime? TimeFinalised { get; set; }

        string StockLotNumber { get; set; }

        string StockHeaderNumber { get; set; }

        string EntryNumber { get; set; }

        string Epu { get; set; }

        DateTime? EntryDate { get; set; }

        string MovementReferenceNumber { get; set; }

        string ProductCode { get; set; }

        string Sku { get; set; }

        string SerialNumber { get; set; }

        string CommodityCode { get; set; }

        string OriginCountry { get; set; }

        string DeclarationUcr { get; set; }

        string DeclartionUcrPartNumber { get; set; }

        string JobReference { get; set; }

        string Description { get; set; }

        string Site { get; set; }

        /// <summary>
        /// An int, unlike the string references above.
        /// </summary>
        int UniqueReference { get; set; }
    }
}
