/*
 * Holds a filter string and a manual-lookup flag in get-only properties that only the constructor
 * sets.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.EIDR
{
    public class LookupImporterArgs
    {
        public bool IsManualLookup { get; }
        public string Filter { get; }
        public LookupImporterArgs(string filter, bool isManualLookup)
        {
            Filter = filter;
            IsManualLookup = isManualLookup;
        }
    }
}
