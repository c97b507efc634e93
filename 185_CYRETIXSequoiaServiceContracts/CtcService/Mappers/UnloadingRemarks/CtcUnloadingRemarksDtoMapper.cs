using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks
{
    public static class CtcUnloadingRemarksDtoMapper
    {
	public static CtcUnloadingRemarksDto ToDto(this ICtcUnloadingRemarks domainObject)
	{
		// A null domain object returns null, not an empty DTO, so callers must check the result.
		if (domainObject == null)
			return null;

		// Supporting documents and house consignments use list mappers that turn null or empty
		// input into a new empty list. Those DTO lists are therefore never null, and a null domain
		// list comes back as an empty list after a round trip. TransportDocuments and
		// AdditionalReference share one document list mapper.
		var result = new CtcUnloadingRemarksDto
		{
			UnloadingRemarksId = domainObject.Id,
			DeclarantEori = domainObject.DeclarantEori,
			MovementReferenceNumber = domainObject.MovementReferenceNumber,
			TraderReference = domainObject.TraderReference,
			OtherThingsToReport = domainObject.OtherThingsToReport,
			DestinationCustomsOffice = domainObject.DestinationCustomsOffice,
			TraderAtDestination = domainObject.TraderAtDestination,
			TraderAtDestinationId = domainObject.TraderAtDestinationId,
			TraderAtDestinationName = domainObject.TraderAtDestinationName,
			Conform = domainObject.Conform,
			UnloadingCompleted = domainObject.UnloadingCompleted,
			UnloadingDate = domainObject.UnloadingDate,
			SealsInGoodState = domainObject.SealsInGoodState,
			UnloadingRemark = domainObject.UnloadingRemark,
			GrossMass = domainObject.GrossMass,
			UniqueConsignmentReference = domainObject.UniqueConsignmentReference,
			RoutingCountries = Declaration.CtcRoutingCountryDtoListMapper.ToDto(domainObject.RoutingCountries),
			TransportEquipment = CtcTransportEquipmentDtoListMapper.ToDto(domainObject.TransportEquipment),
			DepartureMeans = CtcTransportMeansDtoListMapper.ToDto(domainObject.DepartureMeans),
			SupportingDocuments = CtcUnloadingRemarksSupportingDocumentDtoListMapper.ToDto(domainObject.SupportingDocuments),
			TransportDocuments = CtcDocumentDtoListMapper.ToDto(domainObject.TransportDocuments),
			AdditionalReference = CtcDocumentDtoListMapper.ToDto(domainObject.AdditionalReference),
			HouseConsignments = CtcUnloadingRemarksHouseConsignmentDtoListMapper.ToDto(domainObject.HouseConsignments),
			MessagesSummary = CtcMessagesSummaryDtoListMapper.ToDto(domainObject.MessagesSummary),
			LatestStatusDescription = domainObject.LatestStatusDescription,
			LatestStatusCode = domainObject.LatestStatusCode,
			LatestStatusTimeUtc = domainObject.LatestStatusTimeUtc,
			CreatedBy = domainObject.CreatedBy,
			CreatedOn = domainObject.CreatedOn,
			ModifiedBy = domainObject.ModifiedBy,
			ModifiedOn = domainObject.ModifiedOn
		};
		
		// The DTO carries the latest status and audit fields exactly as the domain object holds
		// them; nothing here derives or checks them.
		return result;
	}


	public static ICtcUnloadingRemarks ToDomain(this CtcUnloadingRemarksDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
	{
		// Returning before the provider call means a null DTO never requests an entity.
		if (publicDto == null)
			return null;

		// The entity comes from the provider instead of a constructor, and this same provider is
		// passed to every nested mapper below.
		var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcUnloadingRemarks>();
		
		// The reverse of the ToDto renaming: UnloadingRemarksId becomes Id. Renaming either side
		// means changing both methods.
		result.Id = publicDto.UnloadingRemarksId;
		result.DeclarantEori = publicDto.DeclarantEori;
		result.MovementReferenceNumber = publicDto.MovementReferenceNumber;
		result.TraderReference = publicDto.TraderReference;
		result.OtherThingsToReport = publicDto.OtherThingsToReport;
		result.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
		result.TraderAtDestination = publicDto.TraderAtDestination;
		result.TraderAtDestinationId = publicDto.TraderAtDestinationId;
		result.TraderAtDestinationName = publicDto.TraderAtDestinationName;
		result.Conform = publicDto.Conform;
		result.UnloadingCompleted = publicDto.UnloadingCompleted;
		result.UnloadingDate = publicDto.UnloadingDate;
		result.SealsInGoodState = publicDto.SealsInGoodState;
		result.UnloadingRemark = publicDto.UnloadingRemark;
		result.GrossMass = publicDto.GrossMass;
		result.UniqueConsignmentReference = publicDto.UniqueConsignmentReference;
		// Routing countries are mapped by the list mapper qualified with the Declaration
		// namespace.
		result.RoutingCountries = Declaration.CtcRoutingCountryDtoListMapper.ToDomain(publicDto.RoutingCountries, domainEntitiesProvider);
		result.TransportEquipment = CtcTransportEquipmentDtoListMapper.ToDomain(publicDto.TransportEquipment, domainEntitiesProvider);
		result.DepartureMeans = CtcTransportMeansDtoListMapper.ToDomain(publicDto.DepartureMeans, domainEntitiesProvider);
		// Null or empty supporting documents become an empty domain list, not null.
		result.SupportingDocuments = CtcUnloadingRemarksSupportingDocumentDtoListMapper.ToDomain(publicDto.SupportingDocuments, domainEntitiesProvider);
		result.TransportDocuments = CtcDocumentDtoListMapper.ToDomain(publicDto.TransportDocuments, domainEntitiesProvider);
		result.AdditionalReference = CtcDocumentDtoListMapper.ToDomain(publicDto.AdditionalReference, domainEntitiesProvider);
		// Each house consignment is rebuilt through its own mapper, which in turn rebuilds that
		// consignment's items.
		result.HouseConsignments = CtcUnloadingRemarksHouseConsignmentDtoListMapper.ToDomain(publicDto.HouseConsignments, domainEntitiesProvider);
		result.MessagesSummary = CtcMessagesSummaryDtoListMapper.ToDomain(publicDto.MessagesSummary, domainEntitiesProvider);
		result.LatestStatusDescription = publicDto.LatestStatusDescription;
		result.LatestStatusCode = publicDto.LatestStatusCode;
		result.LatestStatusTimeUtc = publicDto.LatestStatusTimeUtc;
		// The audit fields are taken from the DTO as given, so whatever values the caller sends
		// end up on the domain entity.
		result.CreatedBy = publicDto.CreatedBy;
		result.CreatedOn = publicDto.CreatedOn;
		result.ModifiedBy = publicDto.ModifiedBy;
		result.ModifiedOn = publicDto.ModifiedOn;
		
		return result;
	}

    }

}
