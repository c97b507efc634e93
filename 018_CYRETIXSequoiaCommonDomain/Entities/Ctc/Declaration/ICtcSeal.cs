/*
 * Seal entity contract with a nullable sequence number and an identification string;
 * ICtcTransportEquipment holds a list of these.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcSeal : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string IdentificationNumber { get; set; }
    }
}
