/*
 * Defines an error code lookup pairing each ErrorCode with a QuasalixDescription text and a
 * separate DescriptiveText.
 */
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IInventoryLinkedExportQuasalixErrorCodeLookup : ISequoiaEntity, IUniqueIdentifier
	{


		#region Access Properties
		string ErrorCode { get; set; }
		string QuasalixDescription { get; set; }
		string DescriptiveText { get; set; }
		#endregion

	}
}
