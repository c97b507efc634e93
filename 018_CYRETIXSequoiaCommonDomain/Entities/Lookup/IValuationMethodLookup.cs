/*
 * Defines a valuation method lookup with a name, a code and separate AllowedOnImport and
 * AllowedOnExport flags.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IValuationMethodLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		String Name { get; set; }
		String Code { get; set; }
		Boolean AllowedOnImport { get; set; }
		Boolean AllowedOnExport { get; set; }
		#endregion
    }
}
