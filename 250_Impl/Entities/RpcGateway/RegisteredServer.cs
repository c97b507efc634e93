/*
 * Pairs an organisation id and name with a list of contract names. There is no constructor, so
 * Contracts stays null until a caller assigns a list.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.RpcGateway
{
	public class RegisteredServer : IRegisteredServer
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public Guid OrganisationId { get; set; }

		public string OrganisationName { get; set; }

		public IList<string> Contracts { get; set; }
	}
}
