/*
 * Defines a purchase invoice status lookup holding only a description.
 */
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IPurchaseInvoiceStatusLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		string Description { get; set; }
		#endregion

	}
}
