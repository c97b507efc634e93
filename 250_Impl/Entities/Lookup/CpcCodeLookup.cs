/*
 * Settable record behind ICpcCodeLookup that carries a code and series plus a set of independent
 * boolean flags; nothing here ties the flags together, so any combination, such as IsImport and
 * IsExport both true, can be stored.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
	public class CpcCodeLookup : ICpcCodeLookup
	{
		public Guid Id { get; set; }
		public string Code { get; set; }
		public string Series { get; set; }
		public bool IsImport { get; set; }
		public bool IsExport { get; set; }
		public bool IsWarehouse { get; set; }
		public string AllowedEntryType { get; set; }
		public bool IsOutOfWarehouse { get; set; }
		public bool RequiresOutOfWarehouseDeclaration { get; set; }
		public bool RequiresOutOfWarehouseCountryCode { get; set; }
		public bool IsPreferenceRequired { get; set; }
		public bool PreventTaxlineCreationForOutOfWarehouse { get; set; }
		public bool IsSdiRequired { get; set; }

		/// <summary>
		/// IsIntoWarehouse alone uses an explicit backing field, but its accessors pass the value
		/// straight through, so it behaves like the auto-properties beside it.
		/// </summary>
		private bool m_IsIntoWarehouse;

		public bool IsIntoWarehouse { get { return m_IsIntoWarehouse; } set { m_IsIntoWarehouse = value; } }

		public ISequoiaEntity Parent { get; set; }
	}
}
