/*
 * Creates a previous document domain entity under its id and fills it by hand. The reference is
 * copied, and the type and class ids are each resolved to their own lookup entity.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class GbPreviousDocumentDataExtensions
    {
        public static IGbDeclarationPreviousDocument ToDomain(this IGbPreviousDocumentData previousDocumentData, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPreviousDocument>(previousDocumentData.PreviousDocumentId);
            // Nothing else is copied, since this mapping does not use ValueInjecter.
            domain.Reference = previousDocumentData.Reference;
            // Type and class are looked up with no null check on their ids, each with a separate
            // Id equality query.
            domain.Type = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IPreviousDocumentTypeLookup>(string.Format("Id = '{0}'", previousDocumentData.TypeId));
            domain.Class = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IPreviousDocumentClassLookup>(string.Format("Id = '{0}'", previousDocumentData.ClassId));
            return domain;
        }
    }
}
