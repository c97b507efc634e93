namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsResponseIE3Q02DtoClarificationRequestDtoMapper
	{
		public static IcsResponseIE3Q02DtoClarificationRequestDto ToDto(this Common.Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationRequest domainObject)
		{
			if (domainObject == null)
				return null;

			return new IcsResponseIE3Q02DtoClarificationRequestDto
			{
				Reference = domainObject.Reference,
				AdditionalInformation = domainObject.AdditionalInformation.ToDto(),
			};
		}

		public static Common.Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationRequest ToDomain(
			this IcsResponseIE3Q02DtoClarificationRequestDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
				return null;
			// The entity comes from the provider because the target is an interface type.
			var result = domainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationRequest>();
			result.Reference = publicDto.Reference;
			// The same provider is passed to the nested mapping, so the nested entity is created
			// through it as well.
			result.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);

			return result;
		}
	}
}
