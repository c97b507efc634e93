/*
 * Immutable pair of a lookup filter string and a flag telling whether the lookup was started
 * manually, both fixed at construction.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration
{
    public class LookupAuthorisedTraderAccountArgs
    {
        public string Filter { get; }
        public bool IsManualLookup { get; }

        public LookupAuthorisedTraderAccountArgs(string filter, bool isManualLookup)
        {
            Filter = filter;
            IsManualLookup = isManualLookup;
        }
    }
}
