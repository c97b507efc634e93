using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    /// <summary>
    /// Maps an arrival CTC transport equipment between Dto and Domain.
    /// </summary>
    public static class CtcTransportEquipmentDtoMapper
    {
        /// <summary>
        /// Maps Domain <ICtcTransportEquipment> to a Public Dto.
        /// </summary>
        /// <param name="domainObject">The Ctc Transport Equipment Domain object.</param>
        /// <returns>The CtcTransportEquipment Dto</returns>
        public static CtcTransportEquipmentDto ToDto(this ICtcTransportEquipment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new CtcTransportEquipmentDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                ContainerIdentificationNumber = domainObject.ContainerIdentificationNumber,
                Seals = domainObject.Seals.ToDto(),
                GoodsReferences = domainObject.GoodsReferences.ToDto()
            };
        }

        /// <summary>
        /// Maps a Public Dto to a <see cref="ICtcTransportEquipment"/> Domain entity.
        /// </summary>
        /// <param name="publicDto">The Public Dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The Domain object</returns>
        public static ICtcTransportEquipment ToDomain(this CtcTransportEquipmentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportEquipment>();

            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.ContainerIdentificationNumber = publicDto.ContainerIdentificationNumber;
            domainObject.Seals = publicDto.Seals.ToDomain(domainEntitiesProvider);
            domainObject.GoodsReferences = publicDto.GoodsReferences.ToDomain(domainEntitiesProvider);

            return domainObject;
        }
    }
}
