/*
 * Picks the label report to build from the printer kind and the label type: thermal printers get a
 * Zebra variant, others get the plain one, and each of the three supported label types maps to a
 * new report instance on every call.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport
{
    public class HouseBarcodelabelReportProvider : IHouseBarcodelabelReportProvider
    {
        public IHouseBarcodeLabelReport ProvideReport(BarcodeLabelType typeOfReport, bool isThermalPrinter)
        {
            // The printer check comes first, so the same label type yields a different class
            // depending on this flag.
            if (isThermalPrinter)
            {
                switch (typeOfReport)
                {
                    case BarcodeLabelType.Consignee:
                        return new ZebraBarcodeConsigneeLabelReport();

                    case BarcodeLabelType.HawbBarcoded:
                        return new ZebraBarcodeHouseLabelReport();

                    case BarcodeLabelType.MawbAndHawbCombinedBarcoded:
                        return new ZebraBarcodeMasterAndHouseLabelReport();

                    // Any other BarcodeLabelType value, including an undefined integer cast to the
                    // enum, throws rather than returning null.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            else
            {
                switch (typeOfReport)
                {
                    case BarcodeLabelType.Consignee:
                        return new BarcodeConsigneeLabelReport();

                    case BarcodeLabelType.HawbBarcoded:
                        return new BarcodeHouseLabelReport();

                    case BarcodeLabelType.MawbAndHawbCombinedBarcoded:
                        return new BarcodeMasterAndHouseLabelReport();

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
