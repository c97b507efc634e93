/*
 * Converts one additional-information entry between the domain interface ICtcAdditionalInformation
 * and its Ncts5 Helios DTO, in both directions. SequenceNumber, Code and Text are copied
 * unchanged, and a null input gives null.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping {
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5AdditionalInformationHeliosDtoMapper {
        public static Ncts5AdditionalInformationHeliosDto ToHeliosContract(this ICtcAdditionalInformation domainObject) {
            if (domainObject == null) {
                return null;
            }
            return new Ncts5AdditionalInformationHeliosDto {
                SequenceNumber = domainObject.SequenceNumber,
                Code           = domainObject.Code,
                Text           = domainObject.Text
            };
        }

        public static ICtcAdditionalInformation ToDomain(this Ncts5AdditionalInformationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            // Only the interface is known here, so the instance comes from domainEntitiesProvider.
            // The provider is dereferenced, so it must be non-null whenever publicDto is non-null.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcAdditionalInformation>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.Code           = publicDto.Code;
            domainObject.Text           = publicDto.Text;
            return domainObject;
        }
    }
}
