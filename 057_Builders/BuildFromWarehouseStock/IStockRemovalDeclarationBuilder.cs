/*
 * Populates a declaration built from warehouse stock, using the stock record, grouped removal
 * items, a warehouse authorisation and a badge lookup.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock
{
    public interface IStockRemovalDeclarationBuilder
    {
        /// <summary>
        /// The declaration to fill is passed in, so the caller must create it before calling.
        /// </summary>
        IList<string> BuildDeclaration(ICdsDeclaration declarationToPopulate, IStockRecord associatedStockRecord,
           IList<IRemovalCdsDeclarationItem> items, IAuthorisation authorisation, IBadgeLookup badgeLookup);
    }
}
