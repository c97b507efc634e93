/*
 * Source of console input lines, one per call.
 */
namespace CYRETIX.Common
{
    public interface IHybridConsoleApplicationInputBehavior
    {
        string ReadInputLine();
    }
}
