/*
 * Describes a container with a sequence number, an id, seals and goods references, held as
 * concrete List rather than IList.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  using System.Collections.Generic;

  public interface ICtcTransportEquipment : ISequoiaEntity, IUniqueIdentifier
  {
    int? SequenceNumber { get; set; }

    string ContainerIdentificationNumber { get; set; }

    List<ICtcSeal> Seals { get; set; }

    List<ICtcGoodsReference> GoodsReferences { get; set; }
  }
}
