/*
 * Authorisation record behind IWarehouseAuthorisationLookup holding its reference, name and common
 * storage flag; ActiveFromDate is always set, while ActiveToDate is nullable and may be left open.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
	public class WarehouseAuthorisationLookup : IWarehouseAuthorisationLookup
	{
		public Guid Id { get; set; }
		public ISequoiaEntity Parent { get; set; }

		public string WarehouseAuthorisation { get; set; }
		public string WarehouseName { get; set; }
		public bool AllowCommonStorage { get; set; }
		public DateTime ActiveFromDate { get; set; }
		public DateTime? ActiveToDate { get; set; }
	}
}
