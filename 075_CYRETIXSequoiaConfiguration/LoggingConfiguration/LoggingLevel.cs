/*
 * Logging thresholds, where OFF is 0 and ALL is 6 by declaration order.
 */
namespace CYRETIX.Sequoia.Configuration.LoggingConfiguration
{
    public enum LoggingLevel
    {
        OFF,
        DEBUG,
        INFO,
        WARN,
        ERROR,
        FATAL,
        ALL
    }
}
