namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsTransportEquipment : ISequoiaEntity
    {
        string ContainerSizeAndType { get; set; }

        string ContainerPackedStatus { get; set; }

        string ContainerSupplierType { get; set; }

        string ContainerIdentificationNumber { get; set; }

        List<IIcsSeal> Seals { get; set; }
    }
}
