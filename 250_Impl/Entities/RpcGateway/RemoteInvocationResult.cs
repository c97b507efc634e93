/*
 * Holds a call outcome keyed by CorrelationId, with a Result object and an Exception. Nothing here
 * stops both from being set or both from being null.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.RpcGateway
{
	public class RemoteInvocationResult : IRemoteInvocationResult
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public Guid CorrelationId { get; set; }

		public object Result { get; set; }

		public Exception Exception { get; set; }
	}
}
