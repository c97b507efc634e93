using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsDeclarationDtoMapper
    {
        public static IcsDeclarationDto ToDto(this IIcsDeclaration domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var dto = new IcsDeclarationDto();
            dto.IcsDeclarationId = domainObject.Id;
            // The "as" cast combined with "?." means a parent that does not implement
            // IEntityIdentifier leaves dto.Parent unset instead of throwing. The outer null check
            // gives the same result for a missing parent.
            if (domainObject.Parent != null) dto.Parent = (domainObject.Parent as Common.Domain.Events.IEntityIdentifier)?.ToDto();
            dto.UniqueConsignmentReference = domainObject.UniqueConsignmentReference;
            dto.LocalReferenceNumber = domainObject.LocalReferenceNumber;
            dto.MovementReferenceNumber = domainObject.MovementReferenceNumber;
            dto.AcceptanceDateUtc = domainObject.AcceptanceDateUtc;
            dto.DeclarationStatus = domainObject.DeclarationStatus;
            dto.DeclarationStatusDescription = domainObject.DeclarationStatusDescription;
            dto.StatusDateTimeUtc = domainObject.StatusDateTimeUtc;
            dto.SpecificCircumstanceIndicator = domainObject.SpecificCircumstanceIndicator;
            dto.ReEntryIndicator = domainObject.ReEntryIndicator;
            dto.Representative = domainObject.Representative.ToDto();
            dto.RepresentationStatus = domainObject.RepresentationStatus;
            // This uses the active border transport means mapper shown above, so a missing value
            // becomes null in the DTO rather than an empty object.
            dto.ActiveBorderTransportMeans = domainObject.ActiveBorderTransportMeans.ToDto();
            dto.Consignment = domainObject.Consignment.ToDto();
            dto.Declarant = domainObject.Declarant.ToDto();
            dto.CustomsOfficeOfFirstEntryReferenceNumber = domainObject.CustomsOfficeOfFirstEntryReferenceNumber;
            dto.MessageSummary = domainObject.MessageSummaries.ToDto();
            dto.LocalReferenceNumberSuffix = domainObject.LocalReferenceNumberSuffix;
            // The audit fields are copied verbatim in both directions; nothing here stamps a
            // current time or user.
            dto.CreatedBy = domainObject.CreatedBy;
            dto.CreatedOn = domainObject.CreatedOn;
            dto.ModifiedBy = domainObject.ModifiedBy;
            dto.ModifiedOn = domainObject.ModifiedOn;
            dto.ModifiedByUserId = domainObject.ModifiedByUserId;
            return dto;
        }

        public static IIcsDeclaration ToDomain(this IcsDeclarationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            var icsDeclaration = domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclaration>();
            icsDeclaration.Id = publicDto.IcsDeclarationId;
            // Unlike the soft cast in ToDto, this is a hard cast. A null result passes through,
            // but a mapped parent that is not an ISequoiaEntity throws InvalidCastException.
            if ((publicDto.Parent) != null) icsDeclaration.Parent = (Common.Domain.Entities.ISequoiaEntity)publicDto.Parent.ToDomain(domainEntitiesProvider);
            icsDeclaration.UniqueConsignmentReference = publicDto.UniqueConsignmentReference;
            icsDeclaration.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            icsDeclaration.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            icsDeclaration.AcceptanceDateUtc = publicDto.AcceptanceDateUtc;
            icsDeclaration.DeclarationStatus = publicDto.DeclarationStatus;
            icsDeclaration.DeclarationStatusDescription = publicDto.DeclarationStatusDescription;
            icsDeclaration.StatusDateTimeUtc = publicDto.StatusDateTimeUtc;
            icsDeclaration.SpecificCircumstanceIndicator = publicDto.SpecificCircumstanceIndicator;
            icsDeclaration.ReEntryIndicator = publicDto.ReEntryIndicator;
            icsDeclaration.Representative = publicDto.Representative.ToDomain(domainEntitiesProvider);
            icsDeclaration.RepresentationStatus = publicDto.RepresentationStatus;
            // The active border transport means mapper returns null for a null DTO rather than
            // creating an empty entity.
            icsDeclaration.ActiveBorderTransportMeans = publicDto.ActiveBorderTransportMeans.ToDomain(domainEntitiesProvider);
            icsDeclaration.Consignment = publicDto.Consignment.ToDomain(domainEntitiesProvider);
            icsDeclaration.Declarant = publicDto.Declarant.ToDomain(domainEntitiesProvider);
            icsDeclaration.CustomsOfficeOfFirstEntryReferenceNumber = publicDto.CustomsOfficeOfFirstEntryReferenceNumber;
            icsDeclaration.MessageSummaries = publicDto.MessageSummary.ToDomain(domainEntitiesProvider);
            icsDeclaration.LocalReferenceNumberSuffix = publicDto.LocalReferenceNumberSuffix;
            icsDeclaration.CreatedBy = publicDto.CreatedBy;
            icsDeclaration.CreatedOn = publicDto.CreatedOn;
            icsDeclaration.ModifiedBy = publicDto.ModifiedBy;
            icsDeclaration.ModifiedOn = publicDto.ModifiedOn;
            icsDeclaration.ModifiedByUserId = publicDto.ModifiedByUserId;
            return icsDeclaration;
        }


    }
}
