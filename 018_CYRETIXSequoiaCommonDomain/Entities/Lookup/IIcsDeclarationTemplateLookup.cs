/*
 * Defines a declaration template lookup holding a name and a description, with no code property.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IIcsDeclarationTemplateLookup : ISequoiaEntity, IUniqueIdentifier
	{

		
		#region Access Properties
		String Name { get; set; }
		String Description { get; set; }
		#endregion

    }
}
