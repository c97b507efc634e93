/*
 * Defines a location lookup with a code, a chief code, IataPortCode and OceanPortCode, a name,
 * RoRoPort text and a required CountryId.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IUnLocationLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string Code { get; set; }
		string ChiefCode { get; set; }
		string IataPortCode { get; set; }
		string OceanPortCode { get; set; }
		string Name { get; set; }
		Guid CountryId { get; set; }
		string RoRoPort { get; set; }
		#endregion

	}
}
