/*
 * Converts status lookups between DTO and domain entity. Besides the id, Code and Description,
 * each status carries twelve further members: deletion permissions, stage markers, a status-search
 * omission setting and a manual-update setting. Both methods copy each of these members
 * explicitly.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcStatusLookupDtoMapper
    {
        /// <summary>
        /// The entity is created by the provider from CtcStatusLookupId. A null dto or provider
        /// throws NullReferenceException here, before any flag is copied.
        /// </summary>
        public static ICtcStatusLookup ToDomain(this CtcStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcStatusLookup>(dto.CtcStatusLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            // From here down the twelve flag members are copied one at a time. A member added to
            // both types must be added here and in ToDto, or that direction drops its value
            // without any error.
            domain.CanDeleteDeclaration = dto.CanDeleteDeclaration;
            domain.ReasonForDeletionRequired = dto.ReasonForDeletionRequired;
            domain.CanDeleteMovement = dto.CanDeleteMovement;
            domain.IsDeclaration = dto.IsDeclaration;
            domain.IsArrival = dto.IsArrival;
            domain.IsUnloading = dto.IsUnloading;
            domain.IsReleased = dto.IsReleased;
            domain.IsPresentation = dto.IsPresentation;
            domain.CanDeleteArrival = dto.CanDeleteArrival;
            domain.CanDeleteUnloadingRemarks = dto.CanDeleteUnloadingRemarks;
            domain.IsOmittedFromStatusSearch = dto.IsOmittedFromStatusSearch;
            domain.CanUpdateManually = dto.CanUpdateManually;
            return domain;
        }

        public static CtcStatusLookupDto ToDto(this ICtcStatusLookup domain)
        {
            return new CtcStatusLookupDto
            {
                CtcStatusLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                CanDeleteDeclaration = domain.CanDeleteDeclaration,
                ReasonForDeletionRequired = domain.ReasonForDeletionRequired,
                CanDeleteMovement = domain.CanDeleteMovement,
                IsDeclaration = domain.IsDeclaration,
                IsArrival = domain.IsArrival,
                IsUnloading = domain.IsUnloading,
                IsReleased = domain.IsReleased,
                IsPresentation = domain.IsPresentation,
                CanDeleteArrival = domain.CanDeleteArrival,
                CanDeleteUnloadingRemarks = domain.CanDeleteUnloadingRemarks,
                IsOmittedFromStatusSearch = domain.IsOmittedFromStatusSearch,
                CanUpdateManually = domain.CanUpdateManually
            };            
        }
    }
}
