/*
 * Carries a filter and manual-lookup flag, fixed at construction.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.EIDR
{
    public class LookupRepresentativeArgs
    {
        public bool IsManualLookup { get; }
        public string Filter { get; }
        /// <summary>
        /// Stores filter as passed, null or empty included, unchecked.
        /// </summary>
        public LookupRepresentativeArgs(string filter, bool isManualLookup)
        {
            Filter = filter;
            IsManualLookup = isManualLookup;
        }
    }
}
