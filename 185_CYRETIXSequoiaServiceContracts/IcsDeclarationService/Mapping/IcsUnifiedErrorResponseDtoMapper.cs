/*
 * Converts a unified error response between domain and DTO form. It copies the notification date,
 * country, the representative and declarant identifications and the office reference number
 * directly. The transport document and the functional error list go through their own mappers. A
 * null input maps to null in both directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{

	using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

	public static class IcsUnifiedErrorResponseDtoMapper
	{
		public static IcsUnifiedErrorResponseDto ToDto(this IIcsUnifiedErrorResponse domainObject)
		{
			if (domainObject == null)
			{
				return null;
			}

			return new IcsUnifiedErrorResponseDto
			{
					NotificationDate = domainObject.NotificationDate,
					Country = domainObject.Country,
					RepresentativeIdentification = domainObject.RepresentativeIdentification,
					DeclarantIdentification = domainObject.DeclarantIdentification,
					CustomsOfficeOfFirstEntryReferenceNumber = domainObject.CustomsOfficeOfFirstEntryReferenceNumber,
					TransportDocument = domainObject.TransportDocument.ToDto(),
					FunctionalErrors = domainObject.FunctionalErrors.ToDto(),
			};
		}


		public static IIcsUnifiedErrorResponse ToDomain(this IcsUnifiedErrorResponseDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			
			if (publicDto == null)
			{
				return null;
			}

			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsUnifiedErrorResponse>();
			domainObject.NotificationDate = publicDto.NotificationDate;
			domainObject.Country = publicDto.Country;
			domainObject.RepresentativeIdentification = publicDto.RepresentativeIdentification;
			domainObject.DeclarantIdentification = publicDto.DeclarantIdentification;
			domainObject.CustomsOfficeOfFirstEntryReferenceNumber = publicDto.CustomsOfficeOfFirstEntryReferenceNumber;
			// Rebuilds the transport document through the same provider; a null document in the
			// DTO yields a null domain document.
			domainObject.TransportDocument = publicDto.TransportDocument.ToDomain(domainEntitiesProvider);
			domainObject.FunctionalErrors = publicDto.FunctionalErrors.ToDomain(domainEntitiesProvider);
			
			return domainObject;
		}

	}
}
