/*
 * Lookup record behind ICommunityTransitLookup; ActiveTo is nullable, so an entry may carry no end
 * date at all.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
	public class CommunityTransitLookup : ICommunityTransitLookup
	{
		public Guid Id { get; set; }
		public ISequoiaEntity Parent { get; set; }
		public string Description { get; set; }
		public string Code { get; set; }
		public DateTime? ActiveTo { get; set; }
	}
}
