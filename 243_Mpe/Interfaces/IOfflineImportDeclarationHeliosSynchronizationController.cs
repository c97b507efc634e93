/*
 * Contract for a synchronization controller that can be started and stopped.
 */
namespace CYRETIX.Sequoia.Mpe.Helios.Interfaces
{
	public interface IOfflineImportDeclarationHeliosSynchronizationController
	{
		void Stop();
		void Start();
	}
}
