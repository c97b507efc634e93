/*
 * Describes a packaging line with an optional sequence number, a type, a package count and
 * shipping marks.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  public interface ICtcPackaging : ISequoiaEntity, IUniqueIdentifier
  {
    int? SequenceNumber { get; set; }

    string Type { get; set; }

    int? NumberOfPackages { get; set; }

    string ShippingMarks { get; set; }
  }
}
