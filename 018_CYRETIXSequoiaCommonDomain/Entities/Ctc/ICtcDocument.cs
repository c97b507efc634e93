/*
 * Holds a document with an optional sequence number, a type and a reference number.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  public interface ICtcDocument : ISequoiaEntity, IUniqueIdentifier
  {
    int? SequenceNumber { get; set; }

    string Type { get; set; }

    string ReferenceNumber { get; set; }
  }
}
