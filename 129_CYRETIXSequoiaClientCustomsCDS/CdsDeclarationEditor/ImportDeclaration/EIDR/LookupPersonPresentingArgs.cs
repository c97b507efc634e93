/*
 * Bundles a filter text with a flag marking a manual lookup; both are read-only once the
 * constructor runs.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.EIDR
{
    internal class LookupPersonPresentingArgs
    {
        public bool IsManualLookup { get; }
        public string Filter { get; }
        public LookupPersonPresentingArgs(string filter, bool isManualLookup)
        {
            Filter = filter;
            IsManualLookup = isManualLookup;
        }
    }
}
