namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsResponseIE3Q02DocumentRequest : ISequoiaEntity
    {
        string Reference { get; set; }

        List<IIcsResponseIE3Q02DocumentAdditionalInformation> AdditionalInformation { get; set; }
    }
}
