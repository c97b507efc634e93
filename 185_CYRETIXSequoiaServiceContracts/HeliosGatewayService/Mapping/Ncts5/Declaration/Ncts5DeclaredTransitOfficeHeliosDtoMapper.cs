/*
 * Maps one declared transit office between domain and Helios DTO, copying sequence number,
 * reference number and an optional estimated arrival. The domain direction always returns a
 * provider-made entity, even for a null DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    
	public static class Ncts5DeclaredTransitOfficeHeliosDtoMapper
	{
		public static Ncts5DeclaredTransitOfficeHeliosDto ToHeliosContract(this ICtcDeclaredTransitOffice domainObject)
		{
			if(domainObject == null)
			{
				return null;
			}
			
			var publicDto = new Ncts5DeclaredTransitOfficeHeliosDto
			                {
                                SequenceNumber = domainObject.SequenceNumber,
			                    ReferenceNumber = domainObject.ReferenceNumber
			                };
			

			// With no arrival time in the domain object, the DTO field is left at its default.
			if (domainObject.EstimatedArrival != null)
			{
				// SpecifyKind only relabels the value without shifting the clock: 10:00 with Kind
				// Unspecified stays 10:00, now marked Local. The cast unwraps the value that was
				// null-checked above.
				publicDto.EstimatedArrival = DateTime.SpecifyKind((DateTime)domainObject.EstimatedArrival, DateTimeKind.Local);
			}

			return publicDto;
		}

		public static ICtcDeclaredTransitOffice ToDomain(this Ncts5DeclaredTransitOfficeHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaredTransitOffice>();

			if (publicDto == null)
			{
				return domainObject;
			}
			
			domainObject.SequenceNumber = publicDto.SequenceNumber;
			domainObject.ReferenceNumber = publicDto.ReferenceNumber;
			// Copied back as is, so whatever Kind the DTO carries reaches the domain unchanged.
			domainObject.EstimatedArrival = publicDto.EstimatedArrival;
			return domainObject;
		}
	}
}
