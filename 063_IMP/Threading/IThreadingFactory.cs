/*
 * Creates auto-reset events.
 */
namespace CYRETIX.Common.Threading
{
    public interface IThreadingFactory
    {
        IAutoResetEvent GetAutoResetEvent();
    }
}
