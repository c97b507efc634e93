/*
 * Names the five log appenders, and the explicit values 0 to 4 keep numeric casts stable.
 */
namespace CYRETIX.Sequoia.Configuration.LoggingConfiguration
{
    public enum LogSettingsEnum
    {
        RollingAppender = 0,
        XmlRollingAppender = 1,
        EventLogAppender = 2,
        ColouredConsoleFileAppender = 3,
        OutputDebugStringAppender = 4,
    }
}
