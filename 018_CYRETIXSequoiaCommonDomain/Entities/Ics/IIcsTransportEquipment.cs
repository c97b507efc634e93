/*
 * One container on a shipment or item: its size and type, packed status, supplier type,
 * identification number and list of seals.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Events;

    public interface IIcsTransportEquipment : ISequoiaEntity
    {
        string ContainerSizeAndType { get; set; }

        string ContainerPackedStatus { get; set; }

        string ContainerSupplierType { get; set; }

        string ContainerIdentificationNumber { get; set; }

        List<IIcsSeal> Seals { get; set; }
    }
}
