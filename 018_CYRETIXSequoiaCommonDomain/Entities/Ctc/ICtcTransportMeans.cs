/*
 * Describes a transport means with an optional sequence number, a numeric identification type, an
 * identification number and a nationality.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  public interface ICtcTransportMeans : ISequoiaEntity, IUniqueIdentifier
  {
    int? SequenceNumber { get; set; }

    int? IdentificationType { get; set; }

    string IdentificationNumber { get; set; }

    string Nationality { get; set; }
  }
}
