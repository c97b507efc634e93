/*
 * Logging severity levels, from Trace as 0 up to Fatal as 5.
 */
namespace CYRETIX.Common.Logging
{
    public enum LoggingLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
