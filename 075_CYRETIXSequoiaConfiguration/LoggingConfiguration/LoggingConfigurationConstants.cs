/*
 * Start and end markers of a system.diagnostics element, both as written plainly and as wrapped
 * inside an XML comment.
 */
namespace CYRETIX.Sequoia.Configuration.LoggingConfiguration
{
    internal static class LoggingConfigurationConstants
    {
        internal const string diagnosticsEnabledStart = "<system.diagnostics";
        internal const string diagnosticsDisabledStart = "<!--<system.diagnostics";
        internal const string diagnosticsEnabledEnd = "/>";
        internal const string diagnosticsDisabledEnd = "/>-->";
    }
}
