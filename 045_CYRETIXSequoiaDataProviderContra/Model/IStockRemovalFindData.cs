using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to transfer the results of a stock removal search
    /// </summary>
    public interface IStockRemovalFindData
    {
        /// <summary>
        /// The ID of the removal
        /// </summary>
        Guid RemovalId { get; set; }

        /// <summary>
        /// The ID of the Stock Record to which the removal refers
        /// </summary>
        Guid StockHeaderId { get; set; }
                
        string StockLotNumber { get; set; }

        string StockHeaderNumber { get; set; }

        string StockRemovalReference { get; set; }

        DateTime StockRemovalCreated { get; set; }

        string CreatedBy { get; set; }

        string Owner { get; set; }

        string Depositor { get; set; }

        decimal RemovalQuantity { get; set; }

        string RemovalCustomer { get; set; }

        /// <summary>
        /// The customs procedure code of the removal
        /// </summary>
        string RemovalCpcCode { get; set; }

        DateTime? RemovalDate { get; set; }

        /// <summary>
        /// Based on the Destination country
        /// </summary>
        string DestinationCountry { get; set; }

        string CustomerRemovalReference { get; set; }

        string DutyStatus { get; set; }

        string State { get; set; }

        DateTime? TimeFinalised { get; set; }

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

        /// <summary>
        /// The stock description
        /// </summary>
        string Description { get; set; }

        string Site { get; set; }

        int UniqueReference { get; set; }
    }
}
