/*
 * Client contract for building CDS declarations, either from a declaration type with related
 * entity identifiers or from warehouse stock. It also builds safety and security declarations and
 * obtains the next safety and security local reference number. Each call takes domain types and
 * returns a domain result object.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService
{
    public interface ICdsDeclarationBuilderServiceClient : IServiceClient
    {
        IBuildCdsDeclarationResponse BuildNewCdsDeclaration(ICdsInternalDeclarationTypeLookup declarationTypeToBuild, IList<IEntityIdentifier> relatedIdentifiers);
        BuildCdsDeclarationsFromWarehouseStockResult BuildCdsDeclarationsFromWarehouseStock(BuildCdsDeclarationsFromWarehouseStockContext buildContext);
        BuildSafetyAndSecurityDeclarationResult BuildSafetyAndSecurityDeclaration(IList<IEntityIdentifier> objectsToCreateFrom);
        SafetyAndSecurityLocalReferenceNumberResult GetNextSafetyAndSecurityLocalReferenceNumber(SafetyAndSecurityLocalReferenceNumberContext request);
    }
}
