/*
 * Maps one arrival incident between domain and Helios DTO form, copying its code, text and
 * endorsement details directly and handing three nested parts to other mappers: the incident goods
 * location, the transport equipment list and the transhipment. Null input gives null output in
 * both directions, and each nested mapper decides for itself what an absent part becomes.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

    public static class Ncts5ArrivalIncidentHeliosDtoMapper
    {
        public static Ncts5ArrivalIncidentHeliosDto ToHeliosContract(this ICtcArrivalIncident domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5ArrivalIncidentHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                Code = domainObject.Code,
                Text = domainObject.Text,
                EndorsementDate = domainObject.EndorsementDate,
                EndorsementAuthority = domainObject.EndorsementAuthority,
                EndorsementPlace = domainObject.EndorsementPlace,
                EndorsementCountry = domainObject.EndorsementCountry,
                GoodsLocation = Ncts5IncidentGoodsLocationHeliosDtoMapper.ToHeliosContract(domainObject.GoodsLocation),
                TransportEquipment = Ncts5TransportEquipmentHeliosDtoListMapper.ToHeliosContract(domainObject.TransportEquipment),
                Transhipment = Ncts5ArrivalTranshipmentHeliosDtoMapper.ToHeliosContract(domainObject.Transhipment)
            };
        }

        public static ICtcArrivalIncident ToDomain(this Ncts5ArrivalIncidentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Child entities for goods location, equipment and transhipment are built after this
            // one, all from the same provider, and attached as each call returns.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcArrivalIncident>();

            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.Code = publicDto.Code;
            domainObject.Text = publicDto.Text;
            domainObject.EndorsementDate = publicDto.EndorsementDate;
            domainObject.EndorsementAuthority = publicDto.EndorsementAuthority;
            domainObject.EndorsementPlace = publicDto.EndorsementPlace;
            domainObject.EndorsementCountry = publicDto.EndorsementCountry;
            domainObject.GoodsLocation = Ncts5IncidentGoodsLocationHeliosDtoMapper.ToDomain(publicDto.GoodsLocation, domainEntitiesProvider);
            domainObject.TransportEquipment = Ncts5TransportEquipmentHeliosDtoListMapper.ToDomain(publicDto.TransportEquipment, domainEntitiesProvider);
            // A null transhipment on the DTO leaves the domain Transhipment null, because the
            // transhipment mapper returns null for null input.
            domainObject.Transhipment = Ncts5ArrivalTranshipmentHeliosDtoMapper.ToDomain(publicDto.Transhipment, domainEntitiesProvider);

            return domainObject;
        }
    }
}
