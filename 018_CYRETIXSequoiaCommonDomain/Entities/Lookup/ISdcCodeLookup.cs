/*
 * Defines the ISdcCodeLookup contract with a code, a title, a description and a nullable ActiveTo
 * date.
 */
using System;
using System.Linq;
namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface ISdcCodeLookup : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		string Code { get; set; }
		string Title { get; set; }
		string Description { get; set; }
		DateTime? ActiveTo { get; set; }
		#endregion
	}
}
