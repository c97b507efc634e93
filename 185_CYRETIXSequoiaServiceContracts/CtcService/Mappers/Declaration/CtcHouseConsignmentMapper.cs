using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;


namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcHouseConsignmentDtoMapper
	{
		public static CtcHouseConsignmentDto ToDto(this ICtcHouseConsignment domainObject)
		{
			// Null input returns null, letting the consignment list mapper keep null elements as
			// null entries.
			if (domainObject == null)
                return null;

            var publicDto = new CtcHouseConsignmentDto();

			publicDto.SequenceNumber = domainObject.SequenceNumber;

			publicDto.DispatchCountry = domainObject.DispatchCountry;

			publicDto.DestinationCountry = domainObject.DestinationCountry;

			publicDto.GrossMass = domainObject.GrossMass;

			publicDto.TraderReferenceUcr = domainObject.TraderReferenceUcr;

			publicDto.Consignor = domainObject.Consignor.ToDto();

			publicDto.Consignee = domainObject.Consignee.ToDto();

			publicDto.AdditionalSupplyChainActors = domainObject.AdditionalSupplyChainActors.ToDto();

			publicDto.DepartureTransportationMeans = domainObject.DepartureTransportationMeans.ToDto();

			publicDto.PreviousDocuments = domainObject.PreviousDocuments.ToDto();

			publicDto.SupportingDocuments = domainObject.SupportingDocuments.ToDto();

			publicDto.TransportDocuments = domainObject.TransportDocuments.ToDto();

			publicDto.AdditionalReferences = domainObject.AdditionalReferences.ToDto();

			publicDto.AdditionalInformation = domainObject.AdditionalInformation.ToDto();

			publicDto.TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment;

			// Items go through the item mappers, which in turn map each item's own documents and
			// parties, so the DTO returned here already holds the full nested graph.
			publicDto.Items = domainObject.Items.ToDto();

			publicDto.ExportSecurityIndicator = domainObject.ExportSecurityIndicator;

			return publicDto;
		}

		public static ICtcHouseConsignment ToDomain(this CtcHouseConsignmentDto publicDto , IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
                return null;

            // Nothing is read from the provider-created entity before these assignments, so any
            // defaults it carries are overwritten for every property listed here.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignment>();
            
			domainObject.SequenceNumber = publicDto.SequenceNumber;

			domainObject.DispatchCountry = publicDto.DispatchCountry;

			domainObject.DestinationCountry = publicDto.DestinationCountry;

			domainObject.GrossMass = publicDto.GrossMass;

			domainObject.TraderReferenceUcr = publicDto.TraderReferenceUcr;

			domainObject.Consignor = publicDto.Consignor.ToDomain(domainEntitiesProvider);

			domainObject.Consignee = publicDto.Consignee.ToDomain(domainEntitiesProvider);

			domainObject.AdditionalSupplyChainActors = publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);

			domainObject.DepartureTransportationMeans = publicDto.DepartureTransportationMeans.ToDomain(domainEntitiesProvider);

			domainObject.PreviousDocuments = publicDto.PreviousDocuments.ToDomain(domainEntitiesProvider);

			domainObject.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);

			domainObject.TransportDocuments = publicDto.TransportDocuments.ToDomain(domainEntitiesProvider);

			domainObject.AdditionalReferences = publicDto.AdditionalReferences.ToDomain(domainEntitiesProvider);

			domainObject.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);

			domainObject.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;

			domainObject.Items = publicDto.Items.ToDomain(domainEntitiesProvider);

			// ExportSecurityIndicator is copied as it is in both directions.
			domainObject.ExportSecurityIndicator = publicDto.ExportSecurityIndicator;

			return domainObject;
		}
	}
}
