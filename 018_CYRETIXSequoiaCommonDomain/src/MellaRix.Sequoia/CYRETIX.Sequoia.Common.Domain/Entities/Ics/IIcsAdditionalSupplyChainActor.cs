namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsAdditionalSupplyChainActor : ISequoiaEntity
    {
        string IdentificationNumber { get; set; }

        string Role { get; set; }
    }
}
