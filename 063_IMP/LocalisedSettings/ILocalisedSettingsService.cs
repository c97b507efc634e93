/*
 * Saves and reads localised settings objects.
 */
namespace CYRETIX.Common.LocalisedSettings
{
    public interface ILocalisedSettingsService
    {
        void SaveSettings(ILocalisedSettings settings);

        void ReadSettings(ILocalisedSettings settings);
    }
}
