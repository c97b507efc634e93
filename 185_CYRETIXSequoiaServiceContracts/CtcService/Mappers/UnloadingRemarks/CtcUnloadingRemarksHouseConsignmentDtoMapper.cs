/*
 * Maps one house consignment between domain and DTO form. Its mass and reference fields are
 * copied, and its transport means, supporting documents, transport documents, additional
 * references and goods items are delegated to their list mappers. Because Items goes through the
 * item list mapper, a single call converts the consignment together with all of its goods items.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks
{
    public static class CtcUnloadingRemarksHouseConsignmentDtoMapper
    {
	public static CtcUnloadingRemarksHouseConsignmentDto ToDto(this ICtcUnloadingRemarksHouseConsignment domainObject)
	{
		// A null consignment yields null; the list mapper relies on this to keep null entries.
		if (domainObject == null)
			return null;

		// The supporting-document and item list mappers return an empty list for null or empty
		// input, so these two DTO lists are never null.
		var result = new CtcUnloadingRemarksHouseConsignmentDto
		{
			SequenceNumber = domainObject.SequenceNumber,
			GrossMass = domainObject.GrossMass,
			UniqueConsignmentReference = domainObject.UniqueConsignmentReference,
			DepartureTransportMeans = CtcTransportMeansDtoListMapper.ToDto(domainObject.DepartureTransportMeans),
			SupportingDocuments = CtcUnloadingRemarksSupportingDocumentDtoListMapper.ToDto(domainObject.SupportingDocuments),
			TransportDocuments = CtcDocumentDtoListMapper.ToDto(domainObject.TransportDocuments),
			AdditionalReference = CtcDocumentDtoListMapper.ToDto(domainObject.AdditionalReference),
			Items = CtcUnloadingRemarksHouseConsignmentItemDtoListMapper.ToDto(domainObject.Items)
		};
		
		return result;
	}


	public static ICtcUnloadingRemarksHouseConsignment ToDomain(this CtcUnloadingRemarksHouseConsignmentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
	{
		if (publicDto == null)
			return null;

		// The entity is requested from the provider only after the null check, and this same
		// provider is passed down to every child mapper.
		var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcUnloadingRemarksHouseConsignment>();
		
		result.SequenceNumber = publicDto.SequenceNumber;
		result.GrossMass = publicDto.GrossMass;
		result.UniqueConsignmentReference = publicDto.UniqueConsignmentReference;
		result.DepartureTransportMeans = CtcTransportMeansDtoListMapper.ToDomain(publicDto.DepartureTransportMeans, domainEntitiesProvider);
		result.SupportingDocuments = CtcUnloadingRemarksSupportingDocumentDtoListMapper.ToDomain(publicDto.SupportingDocuments, domainEntitiesProvider);
		result.TransportDocuments = CtcDocumentDtoListMapper.ToDomain(publicDto.TransportDocuments, domainEntitiesProvider);
		result.AdditionalReference = CtcDocumentDtoListMapper.ToDomain(publicDto.AdditionalReference, domainEntitiesProvider);
		// Each goods item is rebuilt through the item mapper; for the items list, null or empty
		// input becomes an empty domain list.
		result.Items = CtcUnloadingRemarksHouseConsignmentItemDtoListMapper.ToDomain(publicDto.Items, domainEntitiesProvider);
		
		return result;
	}
	
    }
}
