/*
 * Gives out a new wrapped timer on every call to GetTimer.
 */
namespace CYRETIX.Common
{
    public class TimerFactory : ITimerFactory
    {
        public IWrappedTimer GetTimer()
        {
            return new WrappedTimer();
        }
    }
}
