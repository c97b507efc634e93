/*
 * Defines a vehicle registration lookup pairing a registration string with its description.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IVehicleRegistrationLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		string Registration { get; set; }
		String Description { get; set; }
		#endregion

    }
}
