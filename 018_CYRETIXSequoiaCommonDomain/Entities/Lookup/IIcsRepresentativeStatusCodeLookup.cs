/*
 * Defines a representative status code lookup whose code is an Int32 rather than a string, plus a
 * description and ValidFrom.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IIcsRepresentativeStatusCodeLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		Int32 Code { get; set; }
		String Description { get; set; }
		DateTime ValidFrom { get; set; }
		#endregion
    }
}
