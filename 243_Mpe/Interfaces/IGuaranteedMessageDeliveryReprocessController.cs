/*
 * Contract for a reprocess controller that can be started and stopped.
 */
namespace CYRETIX.Sequoia.Mpe.Helios.Interfaces
{
	public interface IGuaranteedMessageDeliveryReprocessController
	{
		void Stop();
		void Start();
	}
}
