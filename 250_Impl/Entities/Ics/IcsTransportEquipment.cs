/*
 * Describes one container by size and type, packed status, supplier type and identification
 * number, with its seals held in a list.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;
    using System.Collections.Generic;

    public class IcsTransportEquipment : IIcsTransportEquipment
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string ContainerSizeAndType { get; set; }
        public string ContainerPackedStatus { get; set; }
        public string ContainerSupplierType { get; set; }
        public string ContainerIdentificationNumber { get; set; }
        /// <summary>
        /// Starts empty so seals can be added directly; the setter still accepts null.
        /// </summary>
        public List<IIcsSeal> Seals { get; set; } = new List<IIcsSeal>();
    }
}
