/*
 * Defines a transport mode lookup whose code is an int, with a description and a ValidFrom date.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IIcsTransportModeLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		int Code { get; set; }
		string Description { get; set; }
		DateTime ValidFrom { get; set; }
		#endregion
    }
}
