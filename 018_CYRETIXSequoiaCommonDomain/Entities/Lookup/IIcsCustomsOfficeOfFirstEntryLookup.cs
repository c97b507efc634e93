/*
 * Defines a customs office of first entry lookup keyed by a reference number, with a name and a
 * ValidFrom date.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IIcsCustomsOfficeOfFirstEntryLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string ReferenceNumber { get; set; }
		string Name { get; set; }
		DateTime ValidFrom { get; set; }
		#endregion

    }
}
