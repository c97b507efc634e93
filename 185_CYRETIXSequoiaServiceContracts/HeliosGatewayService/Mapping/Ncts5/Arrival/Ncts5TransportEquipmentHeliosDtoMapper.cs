/*
 * Converts one piece of transport equipment between its domain entity and NCTS5 arrival Helios
 * DTO. The sequence number and container identification number are copied. The seals and goods
 * references lists go through their collection mappers, so the equipment carries its nested items
 * across in both directions.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival
{
	public static class Ncts5TransportEquipmentHeliosDtoMapper
	{
		#region Public Methods

	    public static Ncts5TransportEquipmentHeliosDto ToHeliosContract(this ICtcTransportEquipment domainObject)
		{
			if (domainObject == null)
			{
				return null;
			}
			
			// Seals goes through Ncts5SealHeliosDtoListMapper, so an entity with an empty seal
			// list produces a DTO whose Seals is null.
			return new Ncts5TransportEquipmentHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                ContainerIdentificationNumber = domainObject.ContainerIdentificationNumber,
                Seals = domainObject.Seals.ToHeliosContract(),          // Collection mapping
                GoodsReferences = domainObject.GoodsReferences.ToHeliosContract()          // Collection mapping
            };
		}

	    public static ICtcTransportEquipment ToDomain(this Ncts5TransportEquipmentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

		    // The same provider creates the equipment entity and, through the list mappers, each
		    // seal entity beneath it.
		    var r = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportEquipment>();
            r.SequenceNumber = publicDto.SequenceNumber;
            r.ContainerIdentificationNumber = publicDto.ContainerIdentificationNumber;
            r.Seals = publicDto.Seals.ToDomain(domainEntitiesProvider);          // Collection mapping
            r.GoodsReferences = publicDto.GoodsReferences.ToDomain(domainEntitiesProvider);          // Collection mapping			
			return r;
		}
		#endregion Public Methods
	}
}
