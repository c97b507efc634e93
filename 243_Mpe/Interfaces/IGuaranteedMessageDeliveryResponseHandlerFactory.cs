/*
 * Contract for choosing a response handler from a message action string.
 */
namespace CYRETIX.Sequoia.Mpe.Helios.Interfaces
{
	public interface IGuaranteedMessageDeliveryResponseHandlerFactory
	{
		IGuaranteedMessageDeliveryResponseHandler GetGuaranteedMessageDeliveryHandler(string messageAction);
	}
}
