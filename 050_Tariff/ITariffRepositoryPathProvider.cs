namespace CYRETIX.Sequoia.Tariff.Common
{
    /// <summary>
    /// Provides the path of the tariff file repository.
    /// </summary>
    public interface ITariffRepositoryPathProvider
    {
        string Path { get; }
    }
}
