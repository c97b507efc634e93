/*
 * One sequenced reference under a guarantee, with an access code and an optional amount to be
 * covered plus its currency string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcGuaranteeReference : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string ReferenceNumber { get; set; }
        string AccessCode { get; set; }
        decimal? AmountToBeCovered { get; set; }
        string Currency { get; set; }
    }
}
