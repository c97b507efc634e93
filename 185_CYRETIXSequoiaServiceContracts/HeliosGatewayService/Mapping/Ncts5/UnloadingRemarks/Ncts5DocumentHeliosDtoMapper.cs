namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

    public static class Ncts5DocumentHeliosDtoMapper
    {
        public static Ncts5DocumentHeliosDto ToHeliosContract(this ICtcDocument domainObject)
        {
            // A null domain object maps to a null DTO instead of throwing, so a missing document
            // stays missing in the contract.
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5DocumentHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                Type = domainObject.Type,
                ReferenceNumber = domainObject.ReferenceNumber
            };
        }

        public static ICtcDocument ToDomain(this Ncts5DocumentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The provider is reached only after the null check, so a null DTO never causes an
            // entity to be created.
            ICtcDocument domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcDocument>();

            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.Type = publicDto.Type;
            domainObject.ReferenceNumber = publicDto.ReferenceNumber;

            return domainObject;
        }
    }
}
