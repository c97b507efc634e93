using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport
{
    public class HouseBarcodelabelReportProvider : IHouseBarcodelabelReportProvider
    {
        public IHouseBarcodeLabelReport ProvideReport(BarcodeLabelType typeOfReport, bool isThermalPrinter)
        {
            if (isThermalPrinter)
            {
                switch (typeOfReport)
                {
                    case BarcodeLabelType.Consignee:
                        return new ZebraBarcodeConsigneeLabelReport();

                    case BarcodeLabelType.HouseOnly:
                        return new ZebraBarcodeHouseLabelReport();

                    case BarcodeLabelType.MasterAndHouse:
                        return new ZebraBarcodeMasterAndHouseLabelReport();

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

                    case BarcodeLabelType.HouseOnly:
                        return new BarcodeHouseLabelReport();

                    case BarcodeLabelType.MasterAndHouse:
                        return new BarcodeMasterAndHouseLabelReport();

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
