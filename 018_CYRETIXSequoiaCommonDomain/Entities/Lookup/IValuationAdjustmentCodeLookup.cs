/*
 * Defines a valuation adjustment code lookup with a code, a description and four independent
 * flags: IsPreCif, IsCif, IsPostCif and IsCAndF.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IValuationAdjustmentCodeLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		String Description { get; set; }
		String Code { get; set; }
		Boolean IsPreCif { get; set; }
		Boolean IsCif { get; set; }
		Boolean IsPostCif { get; set; }
		Boolean IsCAndF { get; set; }
		#endregion
    }
}
