/*
 * Equipment entry of four container strings plus a list of seals.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsTransportEquipmentHeliosDto
    {
        public string ContainerSizeAndType { get; set; }
        public string ContainerPackedStatus { get; set; }
        public string ContainerSupplierType { get; set; }
        public string ContainerIdentificationNumber { get; set; }

        /// <summary>
        /// Not initialized here, so it is null until assigned; check before iterating.
        /// </summary>
        public List<IcsSealHeliosDto> Seals { get; set; }
    }
}
