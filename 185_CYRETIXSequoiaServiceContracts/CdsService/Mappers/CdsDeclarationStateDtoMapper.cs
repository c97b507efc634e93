using System.Linq;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsDeclarationStateDtoMapper
    {
        public static ICdsDeclarationState ToDomain(this CdsDeclarationStateDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's id reaches the entity only through this provider call, because nothing
            // below assigns Id.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationState>(dto.CdsDeclarationStateId);

            // This list of assignments has to stay in step with the one in ToDto: a field added on
            // one side only is silently lost on a round trip.
            domain.Accepted = dto.Accepted;
            domain.Registered = dto.Registered;
            domain.Finalised = dto.Finalised;
            domain.Released = dto.Released;
            domain.Departed = dto.Departed;
            domain.Invalidated = dto.Invalidated;
            domain.Cleared = dto.Cleared;
            domain.Locked = dto.Locked;
            domain.ActionRequired = dto.ActionRequired;
            domain.Paused = dto.Paused;
            domain.HasErrors = dto.HasErrors;
            domain.DocumentaryCheckRequired = dto.DocumentaryCheckRequired;
            domain.AmendmentSent = dto.AmendmentSent;
            domain.Simplified = dto.Simplified;
            domain.PhysicalCheckRequired = dto.PhysicalCheckRequired;
            domain.CancellationSent = dto.CancellationSent;
            domain.SupplementaryDeclarationRequired = dto.SupplementaryDeclarationRequired;
            domain.DefraCheckRequired = dto.DefraCheckRequired;
            domain.RequiresPostClearanceAction = dto.RequiresPostClearanceAction;
            domain.DeclarationCdsStatusDescription = dto.DeclarationCdsStatusDescription;
            domain.MovementReferenceNumber = dto.MovementReferenceNumber;
            domain.StatusDateTimeUtc = dto.StatusDateTimeUtc;
            domain.ResponseDateTimeUtc = dto.ResponseDateTimeUtc;
            domain.LastNotificationMessageReceived = dto.LastNotificationMessageReceived;

            // When Tax is null, the entity's Tax stays as the provider created it. Otherwise the
            // nested DTO is converted with the same provider.
            if (dto.Tax != null)
            {
                domain.Tax = dto.Tax.ToDomain(domainEntitiesProvider);
            }

            // Errors are appended, not replaced, so the entity returned by the provider must
            // already have an Errors collection. A null or empty DTO list adds nothing, and two
            // DTO errors give two domain errors in the same order.
            if (dto.Errors != null)
            {
                foreach (var error in dto.Errors)
                {
                    domain.Errors.Add(error.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }

        public static CdsDeclarationStateDto ToDto(this ICdsDeclarationState domain)
        {
            var dto = new CdsDeclarationStateDto();

            dto.CdsDeclarationStateId = domain.Id;
            dto.Accepted = domain.Accepted;
            dto.Registered = domain.Registered;
            dto.Finalised = domain.Finalised;
            dto.Released = domain.Released;
            dto.Departed = domain.Departed;
            dto.Invalidated = domain.Invalidated;
            dto.Cleared = domain.Cleared;
            dto.Locked = domain.Locked;
            dto.ActionRequired = domain.ActionRequired;
            dto.Paused = domain.Paused;
            dto.HasErrors = domain.HasErrors;
            dto.DocumentaryCheckRequired = domain.DocumentaryCheckRequired;
            dto.AmendmentSent = domain.AmendmentSent;
            dto.Simplified = domain.Simplified;
            dto.PhysicalCheckRequired = domain.PhysicalCheckRequired;
            dto.CancellationSent = domain.CancellationSent;
            dto.SupplementaryDeclarationRequired = domain.SupplementaryDeclarationRequired;
            dto.DefraCheckRequired = domain.DefraCheckRequired;
            dto.RequiresPostClearanceAction = domain.RequiresPostClearanceAction;
            dto.DeclarationCdsStatusDescription = domain.DeclarationCdsStatusDescription;
            dto.MovementReferenceNumber = domain.MovementReferenceNumber;
            dto.StatusDateTimeUtc = domain.StatusDateTimeUtc;
            dto.ResponseDateTimeUtc = domain.ResponseDateTimeUtc;
            dto.LastNotificationMessageReceived = domain.LastNotificationMessageReceived;

            if (domain.Tax != null)
            {
                dto.Tax = domain.Tax.ToDto();
            }

            // When Errors is null or empty, the DTO's list stays as the constructor made it.
            // Otherwise each error is converted and appended in enumeration order, which needs the
            // new DTO to have created its Errors list.
            if (domain.Errors != null && domain.Errors.Any())
            {
                foreach(var error in domain.Errors)
                {
                    dto.Errors.Add(error.ToDto());
                }
            }

            return dto;
        }
    }
}
