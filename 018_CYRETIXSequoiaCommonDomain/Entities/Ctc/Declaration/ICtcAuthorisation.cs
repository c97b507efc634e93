/*
 * A sequenced authorisation on a declaration, holding its type and reference number.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcAuthorisation : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string AuthorisationType { get; set; }
        string ReferenceNumber { get; set; }
    }
}
