/*
 * Defines a previous document type lookup holding a description and a code.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IPreviousDocumentTypeLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		String Description {get;set;}
		String Code {get;set;}
		#endregion
    }
}
