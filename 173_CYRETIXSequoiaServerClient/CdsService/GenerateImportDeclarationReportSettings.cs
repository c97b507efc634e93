namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    /// <summary>
    /// Two flags that control how an import declaration report is generated.
    /// </summary>
    public class GenerateImportDeclarationReportSettings
    {
        public bool SuppressPrint { get; set; }

        public bool IsPreLodgedDeclarationReport { get; set; }
    }
}
