/*
 * Entry contract for creating new CDS declarations, either from related entity identifiers and an
 * internal declaration type or from a warehouse stock record.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.DeclarationProvider
{
    public interface ICdsDeclarationProvider
    {
        /// <summary>
        /// Returns a list of build responses rather than a single declaration.
        /// </summary>
        IList<IBuildCdsDeclarationResponse> BuildNewCdsDeclaration(
            IList<IEntityIdentifier> relatedIdentifiers, ICdsInternalDeclarationTypeLookup cdsInternalDeclarationTypeLookup);

        /// <summary>
        /// Returns one object carrying both the build responses and the links between stock
        /// removals and declaration items.
        /// </summary>
        IBuildCdsDeclarationFromWarehouseStockResponse BuildNewCdsDeclarationsFromWarehouseStock(
            IBadgeLookup badgeLookup,
            ICdsInternalDeclarationTypeLookup cdsInternalDeclarationTypeLookup, IStockRecord stockRecord, IAuthorisation authorisation);
    }
}
