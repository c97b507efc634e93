/*
 * Defines a tax override code lookup holding a code and its description.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface ITaxOverrideCodeLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		String Code { get; set; }
		String Description { get; set; }
		#endregion

    }
}
