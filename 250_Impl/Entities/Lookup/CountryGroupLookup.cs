/*
 * Property bag behind ICountryGroupLookup holding a group name and ISO code, with no validation on
 * either string.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
	public class CountryGroupLookup : ICountryGroupLookup
	{
		public Guid Id { get; set; }
		public ISequoiaEntity Parent { get; set; }
		public string CountryGroupName { get; set; }
		public string IsoCode { get; set; }
	}
}
