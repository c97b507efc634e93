/*
 * Contract for acting on the payload returned after a message has been delivered.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Helios.Interfaces
{
	public interface IGuaranteedMessageDeliveryResponseHandler
	{
		void ProcessDeliveredMessageResponse(HeliosMessagePayload heliosMessagePayload);
	}
}
