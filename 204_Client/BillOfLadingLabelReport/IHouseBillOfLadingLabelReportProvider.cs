/*
 * Supplies a house bill of lading label report, chosen by whether printing is thermal.
 */
namespace CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabelReport
{
    public interface IHouseBillOfLadingLabelReportProvider
    {
        IHouseBillOfLadingLabelReport GetHouseBillOfLadingReport(bool isThermal);
    }
}
