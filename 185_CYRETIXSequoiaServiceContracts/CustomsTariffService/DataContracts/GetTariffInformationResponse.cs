/*
 * Response wrapping a single tariff information DTO as member 10; nothing initializes it, so it is
 * null until assigned.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetTariffInformationResponse
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public TariffInformationDto TariffInformation { get; set; }
    }
}
