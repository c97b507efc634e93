/*
 * Properties user control for logging settings that can set its controls read-only according to a
 * LogSettingsEnum value.
 */
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.LoggingConfiguration
{
    public interface ILogConfigurationUserControl : IPropertiesUserControl
    {
        void SetControlsReadOnly(LogSettingsEnum availableLogSettings);
    }
}
