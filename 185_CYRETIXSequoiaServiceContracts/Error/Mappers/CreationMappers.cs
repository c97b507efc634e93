/*
 * Extension methods convert declaration error DTOs to domain errors and back, with one static
 * class per error kind and the same logic in each. Domain instances are created through
 * IDomainEntitiesProvider rather than with new, so the provider decides the concrete type. The
 * reverse direction builds DTOs directly. The list overloads apply the single-item mapper to each
 * element in order.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Error;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Error.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.Error.Mappers
{
    public static class IcsDeclarationErrorMappers
    {
        public static IList<IIcsDeclarationError> ToDomain(this IList<IcsDeclarationErrorDto> dto, IDomainEntitiesProvider entitiesProvider)
        {
            // A null input list yields a new empty list, so callers get a non-null result. The ??
            // only acts on the null branch, because ToList never returns null.
            var domainObjectToReturn = (dto != null ? dto.Select(x => x.ToDomain(entitiesProvider)).ToList() : null) ?? new List<IIcsDeclarationError>();
            return domainObjectToReturn;
        }

        public static IIcsDeclarationError ToDomain(this IcsDeclarationErrorDto dto, IDomainEntitiesProvider entitiesProvider)
        {
            var domain = entitiesProvider.CreateSequoiaEntity<IIcsDeclarationError>();
            domain.ErrorMessage = dto.ErrorMessage;
            domain.AdditionalInformation = dto.AdditionalInformation;
            return domain;
        }

        public static List<IcsDeclarationErrorDto> ToDto(this IList<IIcsDeclarationError> domain)
        {
            // Unlike the DTO list overload, this one has no null guard: Select throws
            // ArgumentNullException when domain is null.
            return domain.Select(x => x.ToDto()).ToList();
        }

        public static IcsDeclarationErrorDto ToDto(this IIcsDeclarationError domain)
        {
            // The DTO stores the list reference returned by the domain getter without copying it.
            return new IcsDeclarationErrorDto
            {
                ErrorMessage = domain.ErrorMessage,
                AdditionalInformation = domain.AdditionalInformation
            };
        }
    }

    /// <summary>
    /// Same shape and null handling as the ICS mappers, applied to safety-and-security errors.
    /// </summary>
    public static class SafetyAndSecurityDeclarationErrorMappers
    {
        public static IList<ISafetyAndSecurityDeclarationError> ToDomain(this IList<SafetyAndSecurityDeclarationErrorDto> dto, IDomainEntitiesProvider entitiesProvider)
        {
            var domainObjectToReturn = (dto != null ? dto.Select(x => x.ToDomain(entitiesProvider)).ToList() : null) ?? new List<ISafetyAndSecurityDeclarationError>();
            return domainObjectToReturn;
        }

        public static ISafetyAndSecurityDeclarationError ToDomain(this SafetyAndSecurityDeclarationErrorDto dto, IDomainEntitiesProvider entitiesProvider)
        {
            var domain = entitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDeclarationError>();
            domain.ErrorMessage = dto.ErrorMessage;
            domain.AdditionalInformation = dto.AdditionalInformation;
            return domain;
        }

        public static List<SafetyAndSecurityDeclarationErrorDto> ToDto(this IList<ISafetyAndSecurityDeclarationError> domain)
        {
            return domain.Select(x => x.ToDto()).ToList();
        }

        public static SafetyAndSecurityDeclarationErrorDto ToDto(this ISafetyAndSecurityDeclarationError domain)
        {
            return new SafetyAndSecurityDeclarationErrorDto
            {
                ErrorMessage = domain.ErrorMessage,
                AdditionalInformation = domain.AdditionalInformation
            };
        }
    }
}
