/*
 * Defines a procedure type lookup holding only a description string, with no code.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface INctsProcedureTypeLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		String Description { get; set; }
		#endregion

    }
}
