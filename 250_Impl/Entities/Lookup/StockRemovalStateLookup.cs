/*
 * Minimal lookup behind IStockRemovalStateLookup carrying just a description next to the id and
 * parent.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
	public class StockRemovalStateLookup : IStockRemovalStateLookup
	{
		public Guid Id { get; set; }
		public ISequoiaEntity Parent { get; set; }
		public string Description { get; set; }
	}
}
