/*
 * Defines a transport mode lookup keyed by an Int32 Mode, with a description.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface ISafetyAndSecurityTransportModeLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		Int32 Mode {get;set;}
		String Description {get;set;}
		#endregion  

    }
}
