/*
 * Defines an office of destination lookup keyed by a reference number, with an office name and a
 * ValidFrom date.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IOfficeOfDestinationLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties

		string ReferenceNumber { get; set; }
		string OfficeName { get; set; }
		DateTime ValidFrom { get; set; }
		#endregion

    }
}
