/*
 * Data holder behind IBadgeLookup that pairs a role and default gateway text with location and
 * badge type Guids, all freely settable.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
	public class BadgeLookup : IBadgeLookup
	{
		public Guid Id { get; set; }
		public ISequoiaEntity Parent { get; set; }
		public string Role { get; set; }
		public Guid UnLocationId { get; set; }
		public string DefaultGateway { get; set; }
		public Guid BadgeTypeId { get; set; }
	}
}
