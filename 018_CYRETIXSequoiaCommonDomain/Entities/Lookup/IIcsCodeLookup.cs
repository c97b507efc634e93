/*
 * Defines a general code lookup holding only a string code and its description.
 */
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IIcsCodeLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string Code { get; set; }
		string Description { get; set; }
		#endregion

	}
}
