namespace CYRETIX.Sequoia.Configuration.DataProviders
{
    /// <summary>
    /// Reads and sets the Dormelio settings: whether the airline export fallback is enabled
    /// </summary>
    public interface IDormelioConfigurationDataProvider
    {
        void SetIsAirlineExportFallbackEnabled(bool isAirlineFallbackEnabled);

        bool GetIsAirlineExportFallbackEnabled();
    }
}
