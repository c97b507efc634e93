/*
 * Fetches a single job header by its Guid identifier.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Api.Proxies
{
	public interface IJobProxy
	{
		IJobHeader GetJobHeader(Guid jobHeaderId);
	}
}
