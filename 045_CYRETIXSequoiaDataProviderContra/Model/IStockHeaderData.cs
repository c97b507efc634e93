#region

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Contract for data relating to a stock event.
    /// </summary>
    public interface IStockHeaderData
    {
        Guid StockHeaderId { get; set; }

        IStockPartyData Depositor { get; set; }

        IStockPartyData Owner { get; set; }

        IList<IStockItemData> StockItems { get; set; }

        // Stock is not always created by import declaration, so always make where possible.
        IStockDeclarationData StockDeclaration { get; set; }

        Guid WarehouseAuthorisationId { get; set; }

        Guid WarehouseSiteId { get; set; }

        DateTime IntoWarehouseDateTime { get; set; }

        string StockNumber { get; set; }

        bool DutyPaid { get; set; }

        string PurchaseOrder { get; set; }

        string InvoiceNumber { get; set; }

        string CustomerReference { get; set; }

        bool StockDetailsComplete { get; set; }

        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Nullable<Guid> ModifiedBy { get; set; }

        Nullable<DateTime> ModifiedOn { get; set; }
    }
}
