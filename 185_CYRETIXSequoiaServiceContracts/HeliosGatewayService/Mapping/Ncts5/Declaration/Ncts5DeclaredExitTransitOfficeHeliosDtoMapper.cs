/*
 * Copies SequenceNumber and ReferenceNumber of one declared exit transit office between the domain
 * interface and the Helios DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5DeclaredExitTransitOfficeHeliosDtoMapper
	{
		public static Ncts5DeclaredExitTransitOfficeHeliosDto ToHeliosContract(this ICtcDeclaredExitTransitOffice domainObject)
		{
			if(domainObject == null)
			{
				return null;
			}
			
			var publicDto = new Ncts5DeclaredExitTransitOfficeHeliosDto
			                {
                                SequenceNumber = domainObject.SequenceNumber,
			                    ReferenceNumber = domainObject.ReferenceNumber
			                };
			

			return publicDto;
		}

		public static ICtcDeclaredExitTransitOffice ToDomain(this Ncts5DeclaredExitTransitOfficeHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The entity is created before the null check. A null DTO therefore still yields a
			// provider-made entity with nothing copied onto it, never null, and the provider must
			// be non-null even then.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaredExitTransitOffice>();

			if (publicDto == null)
			{
				return domainObject;
			}
			
			domainObject.SequenceNumber = publicDto.SequenceNumber;
			domainObject.ReferenceNumber = publicDto.ReferenceNumber;
			
			return domainObject;
		}
	}
}
