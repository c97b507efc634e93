namespace CYRETIX.Sequoia.Tariff.Common
{
    /// <summary>
    /// Keeps the tariff zip files of the repository up to date, checking for a newer version on a timer.
    /// </summary>
    public interface ITariffUpdater
    {
        void Start(bool isOffline);

        void Stop();
    }
}
