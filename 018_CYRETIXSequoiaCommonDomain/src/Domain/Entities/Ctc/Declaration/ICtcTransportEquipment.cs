/*
 * Transport equipment entity contract holding a container number plus lists of ICtcSeal and
 * ICtcGoodsReference entities; both lists have setters and may be null.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcTransportEquipment : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string ContainerIdentificationNumber { get; set; }
        List<ICtcSeal> Seals { get; set; }
        List<ICtcGoodsReference> GoodsReferences { get; set; }
    }
}
