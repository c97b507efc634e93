/*
 * Wraps a full declaration under a name and description.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsDeclarationTemplate : ISequoiaEntity
    {
        string Name { get; set; }

        string Description { get; set; }

        IIcsDeclaration Declaration { get; set; }
    }
}
