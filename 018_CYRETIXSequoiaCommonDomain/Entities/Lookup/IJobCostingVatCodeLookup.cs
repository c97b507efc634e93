/*
 * Defines a VAT code lookup with a code, a description, an accounts code, a required ValidFrom and
 * a nullable ValidTo.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IJobCostingVatCodeLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string Code { get; set; }
		string Description { get; set; }
		string AccountsCode { get; set; }
		DateTime ValidFrom { get; set; }
		DateTime? ValidTo { get; set; }
		#endregion

	}
}
