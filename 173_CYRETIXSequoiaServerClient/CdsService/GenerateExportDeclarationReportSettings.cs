namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    /// <summary>
    /// Two flags that control how an export declaration report is generated.
    /// </summary>
    public class GenerateExportDeclarationReportSettings
    {
        public bool SuppressPrint { get; set; }

        public bool IsPreLodgedDeclarationReport { get; set; }
    }
}
