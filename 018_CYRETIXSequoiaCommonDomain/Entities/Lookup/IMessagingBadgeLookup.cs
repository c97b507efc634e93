/*
 * Defines a messaging badge lookup made of four strings: role, location, gateway and an internal
 * key.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IMessagingBadgeLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		String Role { get; set; }
		String Location { get; set; }
		String Gateway { get; set; }
		String InternalKey { get; set; }
		#endregion
    }
}
