namespace CYRETIX.Sequoia.Toolbox.Api
{
    /// <summary>
    /// Represents the toolbox settings.
    /// </summary>
    public interface ISettingsService
    {
        string ConnectionString { get; }

        void Reset();
    }
}
