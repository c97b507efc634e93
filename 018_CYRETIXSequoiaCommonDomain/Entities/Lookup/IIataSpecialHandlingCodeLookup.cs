/*
 * Defines a special handling code lookup holding only a code and its description text.
 */
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IIataSpecialHandlingCodeLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string Code { get; set; }
		string Description { get; set; }
		#endregion

	}
}
