/*
 * Defines a warehouse site lookup tied to a WarehouseAuthorisation string, with a short code, a
 * name, four address lines and a post code. It also has a common-storage flag and an active date
 * range whose end is nullable.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IWarehouseSiteLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		string WarehouseAuthorisation { get; set; }
		string ShortCode { get; set; }
		string Name { get; set; }
		string Address1 { get; set; }
		string Address2 { get; set; }
		string Address3 { get; set; }
		string Address4 { get; set; }
		string PostCode { get; set; }
		bool AllowCommonStorage { get; set; }
		DateTime ActiveFromDate { get; set; }
		DateTime? ActiveToDate { get; set; }
		#endregion

	}
}
