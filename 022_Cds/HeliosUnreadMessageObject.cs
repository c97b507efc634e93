/*
 * Wraps one CDS declaration message response in a single settable property, with no other state.
 */
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds;

namespace CYRETIX.Sequoia.Mpe.Cds
{
	public class HeliosUnreadMessageObject
	{
		public CdsDeclarationMessageResponse Message { get; set; }
	}
}
