/*
 * Defines a previous document type lookup holding only a code, with no description.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface INctsPreviousDocumentTypeLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		String Code { get; set; }
		#endregion

    }
}
