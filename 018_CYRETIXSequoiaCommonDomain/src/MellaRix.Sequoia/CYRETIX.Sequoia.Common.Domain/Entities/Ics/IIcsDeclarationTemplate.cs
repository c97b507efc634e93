namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsDeclarationTemplate : ISequoiaEntity
    {
        string Name { get; set; }

        string Description { get; set; }

        IIcsDeclaration Declaration { get; set; }
    }
}
