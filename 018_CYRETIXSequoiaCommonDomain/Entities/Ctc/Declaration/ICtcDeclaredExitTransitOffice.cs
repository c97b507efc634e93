/*
 * A sequenced exit transit office, given by its reference number only.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcDeclaredExitTransitOffice : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string ReferenceNumber { get; set; }
    }
}
