/*
 * Defines a document certificate lookup holding a code and its description.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface ISafetyAndSecurityDocumentCertificateLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		String Code {get;set;}
		String Description {get;set;}
		#endregion

    }
}
