/*
 * Adds a settable Parent entity on top of the Guid Id from IUniqueIdentifier.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities
{
    public interface ISequoiaEntity : IUniqueIdentifier
    {
        ISequoiaEntity Parent { get; set; }
    }
}
