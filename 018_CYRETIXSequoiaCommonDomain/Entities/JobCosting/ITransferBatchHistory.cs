/*
 * Describes one history entry for a transfer batch, made up of information text and a timestamp.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface ITransferBatchHistory : ISequoiaEntity, IUniqueIdentifier
    {
        string TransferInformation { get; set; }
        DateTime TimeStamp { get; set; }
    }
}
