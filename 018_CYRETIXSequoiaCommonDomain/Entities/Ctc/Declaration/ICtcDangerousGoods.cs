/*
 * A sequenced dangerous-goods entry identified by its UNNumber string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcDangerousGoods : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string UNNumber { get; set; }
    }
}
