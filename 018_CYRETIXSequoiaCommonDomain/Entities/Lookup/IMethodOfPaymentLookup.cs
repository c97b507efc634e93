/*
 * Defines a method of payment lookup that pairs a code with a name rather than a description.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    public partial interface IMethodOfPaymentLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		String Code { get; set; }
		String Name { get; set; }
		#endregion
    }
}
