/*
 * Immutable argument pair for a TIR holder lookup: a filter string and whether the lookup was
 * started manually.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    internal class LookupTirHolderArgs
    {
        public LookupTirHolderArgs(string filter, bool isManualLookup)
        {
            Filter = filter;
            IsManualLookup = isManualLookup;
        }

        public bool IsManualLookup { get; }

        public string Filter { get; }
    }
}
