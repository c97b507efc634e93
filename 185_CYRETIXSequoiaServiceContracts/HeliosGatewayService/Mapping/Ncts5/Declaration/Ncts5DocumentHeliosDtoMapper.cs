/*
 * Copies SequenceNumber, Type and ReferenceNumber of one document between the domain interface and
 * the Helios DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    
	public static class Ncts5DocumentHeliosDtoMapper
	{
		public static Ncts5DocumentHeliosDto ToHeliosContract(this ICtcDocument domainObject)
		{
			if(domainObject == null)
			{
				return null;
			}
			
			var publicDto = new Ncts5DocumentHeliosDto
			                {
                                SequenceNumber = domainObject.SequenceNumber,
			                    Type = domainObject.Type,
                                ReferenceNumber = domainObject.ReferenceNumber
			                };
			

			return publicDto;
		}

		public static ICtcDocument ToDomain(this Ncts5DocumentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The entity is created before the null check. A null DTO therefore returns a
			// provider-made document with no fields copied, never null, and the provider must be
			// non-null in every call.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcDocument>();

			if (publicDto == null)
			{
				return domainObject;
			}
			
			domainObject.SequenceNumber = publicDto.SequenceNumber;
			domainObject.Type = publicDto.Type;
			domainObject.ReferenceNumber = publicDto.ReferenceNumber;
			
			return domainObject;
		}
	}
}
