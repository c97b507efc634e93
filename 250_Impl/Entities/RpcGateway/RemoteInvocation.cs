/*
 * Carries one call request: a contract name, a method name and positional arguments in Parameters.
 * It also holds a CorrelationId, a field that RemoteInvocationResult shares. Parameters starts
 * null.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.RpcGateway
{
	public class RemoteInvocation : IRemoteInvocation
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public Guid CorrelationId { get; set; }

		public string Contract { get; set; }

		public string MethodName { get; set; }

		public List<object> Parameters { get; set; }
	}
}
