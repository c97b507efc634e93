/*
 * Maps an offline export declaration between its DTO and its domain entity in both directions.
 * References, status fields, row version and timestamps are copied directly, and the optional
 * Parent and DeclarationStatus go to their own mappers. The DTO's CdsOfflineExportDeclarationId
 * becomes the entity's identity through the entity provider, and ToDto writes domain.Id back, so
 * identity survives a round trip.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsOfflineExportDeclarationMapper
    {
        public static ICdsOfflineExportDeclaration ToDomain(this CdsOfflineExportDeclarationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsOfflineExportDeclaration>(dto.CdsOfflineExportDeclarationId);

            if (dto.Parent != null)
            {
                // The mapped parent goes through a hard cast, so a result that does not implement
                // ISequoiaEntity throws InvalidCastException instead of leaving Parent unset.
                result.Parent = (ISequoiaEntity)dto.Parent.ToDomain(domainEntitiesProvider);
            }

            result.UniqueConsignmentReference = dto.UniqueConsignmentReference;
            result.MovementReferenceNumber = dto.MovementReferenceNumber;
            result.RowVersion = dto.RowVersion;
            result.ImportClearanceStatus = dto.ImportClearanceStatus;
            result.StatusOfEntry = dto.StatusOfEntry;
            result.CreatedOn = dto.CreatedOn;
            result.ModifiedOn = dto.ModifiedOn;
            

            // When the DTO has no status, DeclarationStatus keeps whatever value the
            // provider-created entity starts with.
            if (dto.DeclarationStatus != null)
            {
                result.DeclarationStatus = dto.DeclarationStatus.ToDomain(domainEntitiesProvider);
            }

            return result;
        }

        public static CdsOfflineExportDeclarationDto ToDto(this ICdsOfflineExportDeclaration domain)
        {
            var result = new CdsOfflineExportDeclarationDto
            {
                CdsOfflineExportDeclarationId = domain.Id,
                UniqueConsignmentReference = domain.UniqueConsignmentReference,
                MovementReferenceNumber = domain.MovementReferenceNumber,
                RowVersion = domain.RowVersion,
                StatusOfEntry = domain.StatusOfEntry,
                ImportClearanceStatus = domain.ImportClearanceStatus,
                CreatedOn = domain.CreatedOn,
                ModifiedOn = domain.ModifiedOn
            };

            if (domain.Parent != null)
            {
                // The soft cast leaves the DTO's Parent null, without throwing, when the parent is
                // not an IEntityIdentifier, and the null-conditional operator then skips ToDto.
                result.Parent = (domain.Parent as Common.Domain.Events.IEntityIdentifier)?.ToDto();
            }

			if (domain.DeclarationStatus != null)
			{
				result.DeclarationStatus = domain.DeclarationStatus.ToDto();
			}

            return result;
        }
    }
}
