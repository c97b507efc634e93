/*
 * Entity contract for a nature of transaction with an int Code, unlike the string codes of the
 * other lookups here, and a description.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsNatureOfTransaction : ISequoiaEntity, IUniqueIdentifier
    {
        int Code { get; set; }

        string Description { get; set; }
    }
}
