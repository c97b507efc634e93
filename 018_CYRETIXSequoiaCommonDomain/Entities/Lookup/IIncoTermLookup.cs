/*
 * Defines an IncoTerm lookup holding the term text and its description.
 */
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IIncoTermLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string IncoTerm { get; set; }
		string Description { get; set; }
		#endregion

	}
}
