/*
 * Defines a subdivision lookup holding a SubDivision string and its description.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface ISubDivisionLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		String SubDivision {get;set;}
		String Description {get;set;}
		#endregion

    }
}
