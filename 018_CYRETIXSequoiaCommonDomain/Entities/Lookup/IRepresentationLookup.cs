/*
 * Defines a representation lookup pairing a Value string with its description.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IRepresentationLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		String Value {get;set;}
		String Description {get;set;}
		#endregion

    }
}
