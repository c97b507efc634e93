/*
 * Read-only pair passed to an exporter account lookup: the filter text and a flag marking the
 * lookup as manual.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    public class LookupExporterAccountArgs
    {
        public string Filter { get; }

        public bool IsManualLookup { get; }

        public LookupExporterAccountArgs(string filter, bool isManualLookup)
        {
            Filter = filter;
            IsManualLookup = isManualLookup;
        }
    }
}
