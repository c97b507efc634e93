using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
	public static class CtcResponse043DtoMapper
	{
		/// <summary>
		/// Returns null for a null source instead of throwing, so a caller can map an optional 043
		/// response without guarding it first.
		/// </summary>
		public static CtcResponse043Dto ToDto(this ICtcResponse043 domainObject)
		{
		    if (null == domainObject)
		    {
		        return null;
		    }

			// Each nested member goes through the mapper for its own type, so what a null nested
			// member becomes is decided by that mapper and not here.
			return new CtcResponse043Dto
			{
				MovementReferenceNumber = domainObject.MovementReferenceNumber,
				DeclarationType = domainObject.DeclarationType,
				AcceptanceDateUtc = domainObject.AcceptanceDateUtc,
				SecurityIndicator = domainObject.SecurityIndicator,
				ReducedDatasetIndicator = domainObject.ReducedDatasetIndicator,
				DestinationCustomsOffice = domainObject.DestinationCustomsOffice,
				TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
				HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToDto(),
				TraderAtDestination = domainObject.TraderAtDestination,
				ContinueUnloading = domainObject.ContinueUnloading,
				DestinationCountry = domainObject.DestinationCountry,
				Containerised = domainObject.Containerised,
				InlandModeOfTransport = domainObject.InlandModeOfTransport,
				GrossMass = domainObject.GrossMass,
				ReferenceNumberUcr = domainObject.ReferenceNumberUcr,
				Consignor = domainObject.Consignor.ToDto(),
				Consignee = domainObject.Consignee.ToDto(),
				TransportEquipment = domainObject.TransportEquipment.ToDto(),
				DepartureTransportMeans = domainObject.DepartureTransportMeans.ToDto(),
				PreviousDocuments = domainObject.PreviousDocuments.ToDto(),
				SupportingDocuments = domainObject.SupportingDocuments.ToDto(),
				TransportDocuments = domainObject.TransportDocuments.ToDto(),
				AdditionalReference = domainObject.AdditionalReference.ToDto(),
				AdditionalInformation = domainObject.AdditionalInformation.ToDto(),
				Incidents = domainObject.Incidents.ToDto(),
				RoutingCountries = domainObject.RoutingCountries.ToDto(),
				HouseConsignments = domainObject.HouseConsignments.ToDto()
			};
		}

		/// <summary>
		/// The provider is needed only when publicDto is non-null; a null publicDto returns null
		/// before domainEntitiesProvider is touched.
		/// </summary>
		public static ICtcResponse043 ToDomain(this CtcResponse043Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
		    if (null == publicDto)
		    {
		        return null;
		    }

			// The entity comes from the provider rather than a constructor, so the concrete
			// ICtcResponse043 type is whatever the provider supplies for that interface.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse043>();

			// Properties are set in the same order as in ToDto. A property added to only one of
			// the two methods is silently dropped when a value goes to the DTO and back.
			domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
			domainObject.DeclarationType = publicDto.DeclarationType;
			domainObject.AcceptanceDateUtc = publicDto.AcceptanceDateUtc;
			domainObject.SecurityIndicator = publicDto.SecurityIndicator;
			domainObject.ReducedDatasetIndicator = publicDto.ReducedDatasetIndicator;
			domainObject.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
			domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
			domainObject.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
			domainObject.TraderAtDestination = publicDto.TraderAtDestination;
			domainObject.ContinueUnloading = publicDto.ContinueUnloading;
			domainObject.DestinationCountry = publicDto.DestinationCountry;
			domainObject.Containerised = publicDto.Containerised;
			domainObject.InlandModeOfTransport = publicDto.InlandModeOfTransport;
			domainObject.GrossMass = publicDto.GrossMass;
			domainObject.ReferenceNumberUcr = publicDto.ReferenceNumberUcr;
			domainObject.Consignor = publicDto.Consignor.ToDomain(domainEntitiesProvider);
			domainObject.Consignee = publicDto.Consignee.ToDomain(domainEntitiesProvider);
			domainObject.TransportEquipment = publicDto.TransportEquipment.ToDomain(domainEntitiesProvider);
			domainObject.DepartureTransportMeans = publicDto.DepartureTransportMeans.ToDomain(domainEntitiesProvider);
			domainObject.PreviousDocuments = publicDto.PreviousDocuments.ToDomain(domainEntitiesProvider);
			domainObject.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
			domainObject.TransportDocuments = publicDto.TransportDocuments.ToDomain(domainEntitiesProvider);
			domainObject.AdditionalReference = publicDto.AdditionalReference.ToDomain(domainEntitiesProvider);
			domainObject.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);
			domainObject.Incidents = publicDto.Incidents.ToDomain(domainEntitiesProvider);
			domainObject.RoutingCountries = publicDto.RoutingCountries.ToDomain(domainEntitiesProvider);
			// House consignments are mapped last, and the entity is returned only after every
			// member has been assigned; no partially filled entity escapes if a nested mapper
			// throws.
			domainObject.HouseConsignments = publicDto.HouseConsignments.ToDomain(domainEntitiesProvider);

			return domainObject;
		}
	}
}
