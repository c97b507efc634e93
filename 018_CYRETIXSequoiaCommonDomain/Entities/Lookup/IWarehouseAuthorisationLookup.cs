/*
 * Defines a warehouse authorisation lookup with the authorisation and name, an AllowCommonStorage
 * flag, a required ActiveFromDate and a nullable ActiveToDate.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IWarehouseAuthorisationLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		string WarehouseAuthorisation { get; set; }
		string WarehouseName { get; set; }
		bool AllowCommonStorage { get; set; }
		DateTime ActiveFromDate { get; set; }
		DateTime? ActiveToDate { get; set; }
		#endregion
    }
}
