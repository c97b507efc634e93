/*
 * Defines a job costing status lookup holding only a description string.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IJobCostingStatusLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		String Description { get; set; }
		#endregion

	}
}
