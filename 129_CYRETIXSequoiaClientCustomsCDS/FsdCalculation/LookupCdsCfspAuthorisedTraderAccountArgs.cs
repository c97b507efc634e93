// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Carries a filter text and a manual-lookup flag; only the constructor sets them, since both
    /// setters are private.
    /// </summary>
    public class LookupCdsCfspAuthorisedTraderAccountArgs
    {
        public string Filter { get; private set; }
        public bool IsManualLookup { get; private set; }
        public LookupCdsCfspAuthorisedTraderAccountArgs(string filter, bool isManualLookup)
        {
            Filter = filter;
            IsManualLookup = isManualLookup;
        }
    }
}
