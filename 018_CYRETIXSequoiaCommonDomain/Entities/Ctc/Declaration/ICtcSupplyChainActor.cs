/*
 * A sequenced supply-chain actor, given as a role string and an identification number.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcSupplyChainActor : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string Role { get; set; }
        string IdentificationNumber { get; set; }
    }
}
