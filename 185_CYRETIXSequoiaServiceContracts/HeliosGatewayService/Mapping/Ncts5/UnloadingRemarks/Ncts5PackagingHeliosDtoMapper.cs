/*
 * Maps one packaging entry between the ICtcPackaging domain entity and Ncts5PackagingHeliosDto,
 * copying sequence number, type, number of packages and shipping marks as they are, with no
 * conversion or validation in either direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

    public static class Ncts5PackagingHeliosDtoMapper
    {
        public static Ncts5PackagingHeliosDto ToHeliosContract(this ICtcPackaging domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // Nothing is checked here: whatever NumberOfPackages or ShippingMarks holds, including
            // zero or null, is copied unchanged.
            return new Ncts5PackagingHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                Type = domainObject.Type,
                NumberOfPackages = domainObject.NumberOfPackages,
                ShippingMarks = domainObject.ShippingMarks
            };
        }

        public static ICtcPackaging ToDomain(this Ncts5PackagingHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // A property added to ICtcPackaging has to be set both here and in the initializer
            // above, or it is lost on a round trip.
            ICtcPackaging domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcPackaging>();

            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.Type = publicDto.Type;
            domainObject.NumberOfPackages = publicDto.NumberOfPackages;
            domainObject.ShippingMarks = publicDto.ShippingMarks;

            return domainObject;
        }
    }
}
