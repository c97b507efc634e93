using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks
{
    public static class CtcUnloadingRemarksHouseConsignmentItemDtoMapper
    {
	public static CtcUnloadingRemarksHouseConsignmentItemDto ToDto(this ICtcUnloadingRemarksHouseConsignmentItem domainObject)
	{
		// A null item returns null, which the list mapper keeps as a null entry.
		if (domainObject == null)
			return null;

		// Items flagged IsDeleted are still mapped and returned; this mapper copies the flag and
		// leaves any filtering to the caller.
		var result = new CtcUnloadingRemarksHouseConsignmentItemDto
		{
			GoodsItemNumber = domainObject.GoodsItemNumber,
			DeclarationGoodsItemNumber = domainObject.DeclarationGoodsItemNumber,
			GoodsDescription = domainObject.GoodsDescription,
			CusCode = domainObject.CusCode,
			CommodityCode = domainObject.CommodityCode,
			GrossMass = domainObject.GrossMass,
			UniqueConsignmentReference = domainObject.UniqueConsignmentReference,
			NetMass = domainObject.NetMass,
			PackagesAndMarks = CtcPackagingDtoListMapper.ToDto(domainObject.PackagesAndMarks),
			SupportingDocuments = CtcUnloadingRemarksSupportingDocumentDtoListMapper.ToDto(domainObject.SupportingDocuments),
			TransportDocuments = CtcDocumentDtoListMapper.ToDto(domainObject.TransportDocuments),
			AdditionalReference = CtcDocumentDtoListMapper.ToDto(domainObject.AdditionalReference),
			IsDeleted = domainObject.IsDeleted
		};
		
		return result;
	}


	public static ICtcUnloadingRemarksHouseConsignmentItem ToDomain(this CtcUnloadingRemarksHouseConsignmentItemDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
	{
		if (publicDto == null)
			return null;

		// The provider is reached only for a non-null DTO.
		var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcUnloadingRemarksHouseConsignmentItem>();
		
		result.GoodsItemNumber = publicDto.GoodsItemNumber;
		result.DeclarationGoodsItemNumber = publicDto.DeclarationGoodsItemNumber;
		result.GoodsDescription = publicDto.GoodsDescription;
		result.CusCode = publicDto.CusCode;
		result.CommodityCode = publicDto.CommodityCode;
		result.GrossMass = publicDto.GrossMass;
		result.NetMass = publicDto.NetMass;
		result.UniqueConsignmentReference = publicDto.UniqueConsignmentReference;
		// Packaging is mapped by CtcPackagingDtoListMapper with the same provider as the rest of
		// the item.
		result.PackagesAndMarks = CtcPackagingDtoListMapper.ToDomain(publicDto.PackagesAndMarks, domainEntitiesProvider);
		// Null or empty supporting documents become an empty domain list here.
		result.SupportingDocuments = CtcUnloadingRemarksSupportingDocumentDtoListMapper.ToDomain(publicDto.SupportingDocuments, domainEntitiesProvider);
		result.TransportDocuments = CtcDocumentDtoListMapper.ToDomain(publicDto.TransportDocuments, domainEntitiesProvider);
		result.AdditionalReference = CtcDocumentDtoListMapper.ToDomain(publicDto.AdditionalReference, domainEntitiesProvider);
		// The deletion flag comes back from the DTO unchanged, so a round trip keeps deleted items
		// marked as deleted.
		result.IsDeleted = publicDto.IsDeleted;
		
		return result;
	}

    }

}
