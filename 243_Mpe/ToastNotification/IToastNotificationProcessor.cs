/*
 * Contract for processing one toast notification given as a serialised string.
 */
namespace CYRETIX.Sequoia.Mpe.Helios.ToastNotification
{
	public interface IToastNotificationProcessor
	{
		void ProcessToastNotification(string serialisedNotificationMessage);
	}
}
