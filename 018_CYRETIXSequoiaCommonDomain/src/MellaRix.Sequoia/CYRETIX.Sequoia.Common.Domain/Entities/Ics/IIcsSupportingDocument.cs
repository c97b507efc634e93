namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsSupportingDocument : ISequoiaEntity
    {
        string ReferenceNumber { get; set; }

        string Type { get; set; }
    }
}
