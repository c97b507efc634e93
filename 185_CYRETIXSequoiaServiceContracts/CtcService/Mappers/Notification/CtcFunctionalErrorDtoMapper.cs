using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
    public static class CtcFunctionalErrorDtoMapper
    {
	public static CtcFunctionalErrorDto ToDto(this ICtcFunctionalError domainObject)
	{
		// Null in gives null out; the list mapper depends on this to carry null elements through
		// as null entries.
		if (domainObject == null)
			return null;

		var result = new CtcFunctionalErrorDto
		{
			SequenceNumber = domainObject.SequenceNumber,
			ErrorPointer = domainObject.ErrorPointer,
			ErrorCode = domainObject.ErrorCode,
			ErrorReason = domainObject.ErrorReason,
			OriginalValue = domainObject.OriginalValue,
			ErrorDescription = domainObject.ErrorDescription
		};
		
		return result;
	}


	public static ICtcFunctionalError ToDomain(this CtcFunctionalErrorDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
	{
		if (publicDto == null)
			return null;

		// The provider is used only after the null check, so a null DTO returns before any entity
		// is requested.
		var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcFunctionalError>();
		result.SequenceNumber = publicDto.SequenceNumber;
		result.ErrorPointer = publicDto.ErrorPointer;
		result.ErrorCode = publicDto.ErrorCode;
		result.ErrorReason = publicDto.ErrorReason;
		result.OriginalValue = publicDto.OriginalValue;
		result.ErrorDescription = publicDto.ErrorDescription;		
		return result;
	}
	
    }
}
