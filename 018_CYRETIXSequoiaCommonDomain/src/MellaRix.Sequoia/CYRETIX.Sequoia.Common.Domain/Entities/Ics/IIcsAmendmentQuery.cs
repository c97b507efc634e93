namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsAmendmentQuery : ISequoiaEntity
    {
        string Reference { get; set; }

        IList<IIcsAmendmentQueryAdditionalInformation> AdditionalInformation { get; set; }
    }
}
