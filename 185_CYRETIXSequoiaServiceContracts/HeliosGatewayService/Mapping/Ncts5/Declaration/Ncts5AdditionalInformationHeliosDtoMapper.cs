/*
 * Maps one additional-information entry between the domain interface and the Helios DTO by copying
 * its sequence number, code and text. The directions differ on null: outbound returns null, while
 * inbound returns a provider-created entity left with its initial values.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5AdditionalInformationHeliosDtoMapper
    {
        public static Ncts5AdditionalInformationHeliosDto ToHeliosContract(this ICtcAdditionalInformation domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5AdditionalInformationHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                Code = domainObject.Code,
                Text = domainObject.Text
            };
        }

        public static ICtcAdditionalInformation ToDomain(this Ncts5AdditionalInformationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is requested from the provider before the null check, so a provider is
            // needed even for a null DTO, and every call asks it for a new entity.
            var domainEntity = domainEntitiesProvider.CreateSequoiaEntity<ICtcAdditionalInformation>();
            if (publicDto == null)
            {
                return domainEntity;
            }

            domainEntity.SequenceNumber = publicDto.SequenceNumber;
            domainEntity.Code = publicDto.Code;
            domainEntity.Text = publicDto.Text;

            return domainEntity;
        }
    }
}
