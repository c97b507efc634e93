namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    /// <summary>
    /// Names of the DevExpress skins the CDS editors switch to (the trader dress rehearsal editor shows in green).
    /// </summary>
    internal static class SkinNames
    {
        public const string Office2007Green = "Office 2007 Green";
    }
}
