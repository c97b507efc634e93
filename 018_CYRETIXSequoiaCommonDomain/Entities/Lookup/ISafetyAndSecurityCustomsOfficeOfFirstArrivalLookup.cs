/*
 * Defines a customs office of first arrival lookup holding a code, a port and a traffic type
 * string.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		String Code {get;set;}
		String Port {get;set;}
		String TrafficType {get;set;}
		#endregion

    }
}
