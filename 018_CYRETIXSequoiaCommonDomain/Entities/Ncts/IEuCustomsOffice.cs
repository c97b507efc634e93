/*
 * Describes an EU customs office: its own reference, the references of its main office and higher
 * authority, name, three street lines, city, state, post code, country lookup and contact numbers.
 * Being partial, it may gain members elsewhere.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
	public partial interface IEuCustomsOffice : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		String CustomsOfficeReference { get; set; }
		String MainOfficeReference { get; set; }
		String HigherAuthorityReference { get; set; }
		String Name { get; set; }
		String Street1 { get; set; }
		String Street2 { get; set; }
		String Street3 { get; set; }
		String City { get; set; }
		String State { get; set; }
		String PostCode { get; set; }
		ICountryLookup CountryLookup { get; set; }
		String TelephoneNumber { get; set; }
		String FaxNumber { get; set; }
		String EmailAddress { get; set; }
		#endregion

    }
}
