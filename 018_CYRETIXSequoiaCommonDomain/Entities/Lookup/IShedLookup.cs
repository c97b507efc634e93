/*
 * Defines a shed lookup with a code, a required UnLocationId reference, a name, three street
 * lines, a city, a state and a post code. It also holds a shed location and an IataPortCode.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IShedLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		String Code { get; set; }
		Guid UnLocationId { get; set; }
		String Name { get; set; }
		String Street1 { get; set; }
		String Street2 { get; set; }
		String Street3 { get; set; }
		String City { get; set; }
		String State { get; set; }
		String PostCode { get; set; }
		String ShedLocation { get; set; }
		String IataPortCode { get; set; }
		#endregion

	}
}
