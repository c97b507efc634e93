/*
 * Defines a country group lookup with code group, abbreviation and description strings on top of
 * the shared entity interfaces.
 */
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IHeliosCountryGroupLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string CodeGroup { get; set; }
		string Abbreviation { get; set; }
		string Description { get; set; }
		#endregion

	}
}
