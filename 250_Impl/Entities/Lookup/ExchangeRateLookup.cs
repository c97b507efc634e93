/*
 * Rate record behind IExchangeRateLookup; ValidFrom is always a value, while ValidTo is nullable,
 * so a rate may have no end date.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
	public class ExchangeRateLookup : IExchangeRateLookup
	{
		public Guid Id { get; set; }
		public ISequoiaEntity Parent { get; set; }

		public string CurrencyCode { get; set; }
		public decimal Rate { get; set; }
		public DateTime ValidFrom { get; set; }
		public DateTime? ValidTo { get; set; }
	}
}
