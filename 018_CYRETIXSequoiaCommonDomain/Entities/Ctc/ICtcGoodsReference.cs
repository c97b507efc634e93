/*
 * Pairs a sequence number with a declaration goods item number, and both are optional.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  public interface ICtcGoodsReference : ISequoiaEntity, IUniqueIdentifier
  {
    int? SequenceNumber { get; set; }

    int? DeclarationGoodsItemNumber { get; set; }
  }
}
