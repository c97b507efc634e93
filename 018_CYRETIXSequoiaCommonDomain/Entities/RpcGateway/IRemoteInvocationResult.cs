/*
 * The outcome of a remote invocation, matched by CorrelationId and carrying an untyped Result and
 * an Exception.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway
{
    public interface IRemoteInvocationResult : ISequoiaEntity, IUniqueIdentifier
    {
        Guid CorrelationId { get; set; }

        Object Result { get; set; }

        Exception Exception { get; set; }
    }
}
