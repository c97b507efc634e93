/*
 * Entity contract for a declaration type with code, description and an IsBold flag.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationType : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }

        string Description { get; set; }

        bool IsBold { get; set; }
    }
}
