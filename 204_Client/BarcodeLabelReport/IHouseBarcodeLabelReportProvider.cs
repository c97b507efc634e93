/*
 * Factory contract that returns a house barcode label report chosen by label type and by whether
 * the printer is thermal.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport
{
    public interface IHouseBarcodelabelReportProvider
    {
        IHouseBarcodeLabelReport ProvideReport(BarcodeLabelType typeOfReport, bool isThermalPrinter);
    }
}
