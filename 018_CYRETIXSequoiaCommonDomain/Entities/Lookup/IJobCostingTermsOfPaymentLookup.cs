/*
 * Defines a payment terms lookup with the term, a description, a required ValidFrom date and an
 * optional ValidTo date.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IJobCostingTermsOfPaymentLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string PaymentTerm { get; set; }
		string Description { get; set; }
		DateTime ValidFrom { get; set; }
		DateTime? ValidTo { get; set; }
		#endregion

	}
}
