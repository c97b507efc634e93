/*
 * Defines a guarantee type lookup pairing NctsGuaranteeTypeCode with a name.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface INctsGuaranteeTypeLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		String NctsGuaranteeTypeCode { get; set; }
		String Name { get; set; }
		#endregion

	}
}
