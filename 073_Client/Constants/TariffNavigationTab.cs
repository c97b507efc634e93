namespace CYRETIX.Sequoia.Tariff.Client.Constants
{
    /// <summary>
    /// Written for the build: the navigation tabs of the tariff browser.
    /// </summary>
    public enum TariffNavigationTab
    {
        KeywordSearch,
        ChapterSearch,
        Volumes1And3Search
    }
}
