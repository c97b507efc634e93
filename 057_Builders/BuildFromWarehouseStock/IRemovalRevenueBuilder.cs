/*
 * Fills the invoice total on a declaration from a stock record and its grouped removal items, and
 * returns a list of strings.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock
{
    public interface IRemovalRevenueBuilder
    {
        IList<string> PopulateInvoiceTotal(ICdsDeclaration declarationToPopulate, IStockRecord stockRecord, IList<IRemovalCdsDeclarationItem> items);
    }
}
