namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsPlace : ISequoiaEntity
    {
        string Location { get; set; }

        string UnLocode { get; set; }

        string Country { get; set; }
    }
}
