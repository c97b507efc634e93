/*
 * A remote call named by contract and method, with untyped parameters; CorrelationId pairs it with
 * the IRemoteInvocationResult that answers it.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway
{
    public interface IRemoteInvocation : ISequoiaEntity, IUniqueIdentifier
    {
        Guid CorrelationId { get; set; }

        string Contract { get; set; }

        string MethodName { get; set; }

        List<Object> Parameters { get; set; }
    }
}
