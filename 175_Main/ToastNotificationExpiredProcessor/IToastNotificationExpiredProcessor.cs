/*
 * Declares a lifecycle contract made up only of a Start call and a Stop call.
 */
namespace CYRETIX.Sequoia.UserService.ToastNotificationExpiredProcessor
{
    public interface IToastNotificationExpiredProcessor
    {
        void Start();
        void Stop();
    }
}
