/*
 * Hands out timers behind the IWrappedTimer interface.
 */
namespace CYRETIX.Common
{
    public interface ITimerFactory
    {
        IWrappedTimer GetTimer();
    }
}
