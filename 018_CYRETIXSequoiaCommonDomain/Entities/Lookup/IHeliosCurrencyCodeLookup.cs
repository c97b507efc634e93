/*
 * Defines a currency code lookup holding a code, a description and a non-nullable ValidFrom date.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IHeliosCurrencyCodeLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string Code { get; set; }
		string Description { get; set; }
		DateTime ValidFrom { get; set; }
		#endregion

	}
}
