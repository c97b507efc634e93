/*
 * Describes a caller by a settable session identifier and client name.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.DataContracts
{
	public interface IServicePrincipal
	{
		Guid SessionId { get; set; }

		string ClientName { get; set; }
	}
}
