/*
 * Entity contract with two nullable ints, a sequence number and a declaration goods item number;
 * null means unset.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcGoodsReference : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        int? DeclarationGoodsItemNumber { get; set; }
    }
}
