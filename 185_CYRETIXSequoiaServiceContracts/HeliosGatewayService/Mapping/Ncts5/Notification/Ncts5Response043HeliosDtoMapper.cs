using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
	public static class Ncts5Response043HeliosDtoMapper
	{
		public static Ncts5Response043HeliosDto ToHeliosContract( this ICtcResponse043 domainObject )
		{
			// Returning null for a null source keeps an absent message absent.
			if ( domainObject == null )
			{
				return null;
			}

			// The nested members use extension methods, so a null member is passed into its mapper
			// rather than failing here. What comes back for null or empty input is decided by each
			// nested mapper.
			return new Ncts5Response043HeliosDto
			{
				MovementReferenceNumber = domainObject.MovementReferenceNumber,
				DeclarationType = domainObject.DeclarationType,
				AcceptanceDateUtc = domainObject.AcceptanceDateUtc,
				SecurityIndicator = domainObject.SecurityIndicator,
				ReducedDatasetIndicator = domainObject.ReducedDatasetIndicator,
				DestinationCustomsOffice = domainObject.DestinationCustomsOffice,
				TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
				HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract(),
				TraderAtDestination = domainObject.TraderAtDestination,
				ContinueUnloading = domainObject.ContinueUnloading,
				DestinationCountry = domainObject.DestinationCountry,
				Containerised = domainObject.Containerised,
				InlandModeOfTransport = domainObject.InlandModeOfTransport,
				GrossMass = domainObject.GrossMass,
				ReferenceNumberUcr = domainObject.ReferenceNumberUcr,
				Consignor = domainObject.Consignor.ToHeliosContract(),
				Consignee = domainObject.Consignee.ToHeliosContract(),
				TransportEquipment = domainObject.TransportEquipment.ToHeliosContract(),
				DepartureTransportMeans = domainObject.DepartureTransportMeans.ToHeliosContract(),
				PreviousDocuments = domainObject.PreviousDocuments.ToHeliosContract(),
				SupportingDocuments = domainObject.SupportingDocuments.ToHeliosContract(),
				TransportDocuments = domainObject.TransportDocuments.ToHeliosContract(),
				AdditionalReference = domainObject.AdditionalReference.ToHeliosContract(),
				AdditionalInformation = domainObject.AdditionalInformation.ToHeliosContract(),
				Incidents = domainObject.Incidents.ToHeliosContract(),
				RoutingCountries = domainObject.RoutingCountries.ToHeliosContract(),
				HouseConsignments = domainObject.HouseConsignments.ToHeliosContract(),
			};
		}

		public static ICtcResponse043 ToDomain( this Ncts5Response043HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			// This guard runs before the provider is used, so a null DTO never reaches the
			// factory. A non-null DTO with a null provider throws at the CreateSequoiaEntity call.
			if ( publicDto == null )
			{
				return null;
			}

			// The root entity is created first because every following line assigns into it.
			var seqEntity = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse043>();
			seqEntity.MovementReferenceNumber = publicDto.MovementReferenceNumber;
			seqEntity.DeclarationType = publicDto.DeclarationType;
			seqEntity.AcceptanceDateUtc = publicDto.AcceptanceDateUtc;
			seqEntity.SecurityIndicator = publicDto.SecurityIndicator;
			seqEntity.ReducedDatasetIndicator = publicDto.ReducedDatasetIndicator;
			seqEntity.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
			seqEntity.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
			// The provider is passed down so the nested address entity is created by the same
			// factory as its parent.
			seqEntity.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain( domainEntitiesProvider );
			seqEntity.TraderAtDestination = publicDto.TraderAtDestination;
			seqEntity.ContinueUnloading = publicDto.ContinueUnloading;
			seqEntity.DestinationCountry = publicDto.DestinationCountry;
			seqEntity.Containerised = publicDto.Containerised;
			seqEntity.InlandModeOfTransport = publicDto.InlandModeOfTransport;
			seqEntity.GrossMass = publicDto.GrossMass;
			seqEntity.ReferenceNumberUcr = publicDto.ReferenceNumberUcr;
			// Consignor, consignee and the transport members below are converted one by one, and
			// each receives the same provider.
			seqEntity.Consignor = publicDto.Consignor.ToDomain( domainEntitiesProvider );
			seqEntity.Consignee = publicDto.Consignee.ToDomain( domainEntitiesProvider );
			seqEntity.TransportEquipment = publicDto.TransportEquipment.ToDomain( domainEntitiesProvider );
			seqEntity.DepartureTransportMeans = publicDto.DepartureTransportMeans.ToDomain( domainEntitiesProvider );
			// The document, incident, routing and house consignment members are also mapped by
			// their own extensions. For any of them that use a list mapper like the one for
			// response 055 guarantee references, an empty collection comes back as null rather
			// than as an empty one.
			seqEntity.PreviousDocuments = publicDto.PreviousDocuments.ToDomain( domainEntitiesProvider );
			seqEntity.SupportingDocuments = publicDto.SupportingDocuments.ToDomain( domainEntitiesProvider );
			seqEntity.TransportDocuments = publicDto.TransportDocuments.ToDomain( domainEntitiesProvider );
			seqEntity.AdditionalReference = publicDto.AdditionalReference.ToDomain( domainEntitiesProvider );
			seqEntity.AdditionalInformation = publicDto.AdditionalInformation.ToDomain( domainEntitiesProvider );
			seqEntity.Incidents = publicDto.Incidents.ToDomain( domainEntitiesProvider );
			seqEntity.RoutingCountries = publicDto.RoutingCountries.ToDomain( domainEntitiesProvider );
			seqEntity.HouseConsignments = publicDto.HouseConsignments.ToDomain( domainEntitiesProvider );
			// The returned entity is not checked against required fields, so missing values in the
			// DTO carry over as they are.
			return seqEntity;
		}
	}
}
