/*
 * Describes a container with its seals and goods references, with the same shape as the arrival
 * class of this name but as a distinct type in this namespace.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration
{
    public class Ncts5TransportEquipmentHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string ContainerIdentificationNumber { get; set; }
        public List<Ncts5SealHeliosDto> Seals { get; set; }
        public List<Ncts5GoodsReferenceHeliosDto> GoodsReferences { get; set; }
    }
}
