/*
 * Contract for turning a queued message-broker item into a Helios message payload that is ready to
 * send.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.Mpe.Helios.Interfaces
{
	public interface IGuaranteedMessageDeliveryRequestHandler
	{
		HeliosMessagePayload GetHeliosMessagePayloadFromMessageBrokerQueueData(IHeliosMessageBrokerQueueData heliosMessageBroker);
	}
}
