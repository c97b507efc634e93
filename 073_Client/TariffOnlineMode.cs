namespace CYRETIX.Sequoia.Tariff.Client
{
    /// <summary>
    /// Written for the build: whether the tariff browser may fetch documents from the tariff service (Online), shows only
    /// what the local document repository holds (Offline), or is left to its host's default (Auto, what the hosts ask for).
    /// </summary>
    public enum TariffOnlineMode
    {
        Auto,
        Online,
        Offline
    }
}
