/*
 * Defines lookups of declaration data: one for a single inventory record, and batch lookups of
 * headers and items for reports.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;

namespace CYRETIX.Sequoia.QuanebexService.Proxies
{
    public interface IDeclarationServiceProxy
    {
        IQuanebexRelatedDeclaration GetQuanebexRelatedDeclaration(IQuanebexInventory inventoryRecord);
        /// <summary>
        /// Takes a sequence of keys, so one call can return many headers.
        /// </summary>
        IList<IDeclarationHeader> GetDeclarationHeadersForReports(IEnumerable<Guid> declarationPrimaryKeys);
        IList<IDeclarationItem> GetDeclarationItemsForReports(IEnumerable<Guid> declaratioItemPrimaryKeys);
    }
}
