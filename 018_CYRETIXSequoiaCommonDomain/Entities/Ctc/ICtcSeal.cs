/*
 * Holds a seal with an optional sequence number and an identification number.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  public interface ICtcSeal : ISequoiaEntity, IUniqueIdentifier
  {
    int? SequenceNumber { get; set; }

    string IdentificationNumber { get; set; }
  }
}
