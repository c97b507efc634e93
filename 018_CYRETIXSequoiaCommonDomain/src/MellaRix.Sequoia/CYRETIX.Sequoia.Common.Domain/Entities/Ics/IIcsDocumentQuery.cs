namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsDocumentQuery : ISequoiaEntity
    {
        string Reference { get; set; }

        IList<IIcsDocumentQueryAdditionalInformation> AdditionalInformation { get; set; }
    }
}
