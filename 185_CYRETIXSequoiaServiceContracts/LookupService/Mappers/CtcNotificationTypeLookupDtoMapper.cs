	/*
	 * Converts notification type lookups between DTO and domain entity. In this document it is the
	 * only mapper whose two methods return null for a null input instead of throwing.
	 */
	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

	namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
	{
	    public static class CtcNotificationTypeLookupDtoMapper
	    {
	        /// <summary>
	        /// A null domainObject yields null, so an absent lookup maps to an absent DTO without a
	        /// guard at the call site.
	        /// </summary>
	        public static CtcNotificationTypeLookupDto ToDto(this ICtcNotificationTypeLookup domainObject)
	        {
	            if (domainObject == null)
                    return null;

	            return new CtcNotificationTypeLookupDto
	            {
	                Id = domainObject.Id,
                    Code = domainObject.Code,
                    Description = domainObject.Description,
                    ValidFrom = domainObject.ValidFrom
	            };
	        }

	        public static ICtcNotificationTypeLookup ToDomain(this CtcNotificationTypeLookupDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
	        {
	            if (publicDto == null)
				    return null;
			
			    // The entity is created without an id argument, and Id is then assigned directly
			    // from publicDto.Id. When publicDto is null the provider is never called.
			    var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcNotificationTypeLookup>();
				domain.Id = publicDto.Id;
			    domain.Code = publicDto.Code;
			    domain.Description = publicDto.Description;
			    domain.ValidFrom = publicDto.ValidFrom;
			    return domain;
	        }
	    }
	}
