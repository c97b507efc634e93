/*
 * Holds the requesting user's name, role, print client, site and user ids for reports.
 */
using System;

namespace CYRETIX.Sequoia.TransportationService
{
	public class UserReportInfo
	{
		public string UserName { get; set; }

		public string UserRole { get; set; }

		public string PrintClientName { get; set; }

		public Guid SiteId { get; set; }

		public Guid UserId { get; set; }
	}
}
