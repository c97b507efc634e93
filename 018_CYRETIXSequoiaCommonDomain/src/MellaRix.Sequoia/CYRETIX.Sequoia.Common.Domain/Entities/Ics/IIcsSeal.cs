namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsSeal : ISequoiaEntity
    {
        string Identifier { get; set; }
    }
}
