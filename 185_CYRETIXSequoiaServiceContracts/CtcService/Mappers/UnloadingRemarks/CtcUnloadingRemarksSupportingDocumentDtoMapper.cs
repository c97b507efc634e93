/*
 * Copies a supporting document's sequence number, type, reference number and complementary
 * information one to one between the domain interface and its DTO. The domain instance is obtained
 * from IDomainEntitiesProvider.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks
{
    public static class CtcUnloadingRemarksSupportingDocumentDtoMapper
    {
	public static CtcUnloadingRemarksSupportingDocumentDto ToDto(this ICtcUnloadingRemarksSupportingDocument domainObject)
	{
		// A null document yields null, which the list mapper keeps as a null entry.
		if (domainObject == null)
			return null;

		var result = new CtcUnloadingRemarksSupportingDocumentDto
		{
			SequenceNumber = domainObject.SequenceNumber,
			Type = domainObject.Type,
			ReferenceNumber = domainObject.ReferenceNumber,
			ComplementOfInformation = domainObject.ComplementOfInformation
		};
		
		return result;
	}


	public static ICtcUnloadingRemarksSupportingDocument ToDomain(this CtcUnloadingRemarksSupportingDocumentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
	{
		if (publicDto == null)
			return null;

		// The entity is requested only after the null check, so a null DTO never reaches the
		// provider.
		var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcUnloadingRemarksSupportingDocument>();
		result.SequenceNumber = publicDto.SequenceNumber;
		result.Type = publicDto.Type;
		result.ReferenceNumber = publicDto.ReferenceNumber;
		result.ComplementOfInformation = publicDto.ComplementOfInformation;		
		return result;
	}
	
    }
}
