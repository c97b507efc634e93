using System;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcMessageSummary : ISequoiaEntity, IUniqueIdentifier, Ctc.ICtcMessageSummary // the fuller summary the client's message log takes (written for the build)
    {
        Guid MessageLogId { get; set; }
        string MessageStatus { get; set; }
        string MessageType { get; set; }
        DateTime MessageTimeUtc { get; set; }
        string SubmittedBy { get; set; }
    }
}
