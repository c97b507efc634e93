/*
 * Models the header of a stock entry into the warehouse. It holds the depositor and owner, the
 * authorisation and site lookups, the entry time, several references, the item lines and one
 * linked declaration.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public interface IStockRecord : ISequoiaEntity, IUniqueIdentifier
    {
        IStockParty Depositor { get; set; }

        IStockParty Owner { get; set; }

        IWarehouseAuthorisationLookup WarehouseAuthorisationLookup { get; set; }

        IWarehouseSiteLookup WarehouseSiteLookup { get; set; }

        DateTime IntoWarehouseDateTime { get; set; }

        string StockNumber { get; set; }

        bool DutyPaid { get; set; }

        string PurchaseOrder { get; set; }

        string InvoiceNumber { get; set; }

        string CustomerReference { get; set; }

        bool StockDetailsComplete { get; set; }

        /// <summary>
        /// These are the record's item lines. Each IStockRecordItem points back through its
        /// StockHeaderId Guid rather than through an object reference.
        /// </summary>
        IList<IStockRecordItem> StockItems { get; set; }

        /// <summary>
        /// This is the other end of IStockRecordDeclaration.StockRecord. The interface itself does
        /// not keep the two ends in step.
        /// </summary>
        IStockRecordDeclaration StockDeclaration { get; set; }
    }
}
