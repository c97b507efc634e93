/*
 * Defines a supervising office lookup with an IsDefault flag, a country ISO code, a name, and
 * street, city and post code fields.
 */
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IQuasalixSupervisingOfficeLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		bool IsDefault { get; set; }
		string CountryIsoCode { get; set; }
		string Name { get; set; }
		string Street { get; set; }
		string City { get; set; }
		string PostCode { get; set; }
		#endregion

	}
}
