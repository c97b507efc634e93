/*
 * Data holder behind ICountryLookup keeping two code strings and a name side by side, none of them
 * checked or derived.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
	public class CountryLookup : ICountryLookup
	{
		public Guid Id { get; set; }
		public string ChiefCode { get; set; }
		public string IsoCode { get; set; }
		public string CountryName { get; set; }
		public ISequoiaEntity Parent { get; set; }
	}
}
