/*
 * Contract for choosing a request handler from a process URI string.
 */
namespace CYRETIX.Sequoia.Mpe.Helios.Interfaces
{
	public interface IGuaranteedMessageDeliveryRequestHandlerFactory
	{
		IGuaranteedMessageDeliveryRequestHandler GetGuaranteedMessageDeliveryHandler(string processUri);
	}
}
