/*
 * Holds a charge line view object together with a changed text string, with no behaviour of its
 * own.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    public class GridRowData
    {
        public JobCostingChargeLineViewObject GridRow { get; set; }
        public string ChangedText { get; set; }
    }
}
