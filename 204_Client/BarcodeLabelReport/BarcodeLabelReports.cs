// Written for the build: the barcode label reports that BarCodeLabelPresenter (master air waybill labels) and
// HouseBarcodelabelReportProvider (consignee and house labels) create and that no file held. Each fills one row per
// label printed (blank rows first, to start at the label position chosen), as BarcodeMasterAndHouseLabelReport beside
// them does; their layouts are not in the source, so each is the plain report, and a Zebra (thermal) report is the
// same report for the thermal printer.
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport
{
    /// <summary>A label report with one row per label: StartPosition blank labels (when it is on the first sheet), then NumberOfLabels x NumberOfCopies labels.</summary>
    public abstract class LabelReportBase<TRow> : XtraReport
    {
        public event EventHandler EndPrint
        {
            add { PrintingSystem.EndPrint += value; }
            remove { PrintingSystem.EndPrint -= value; }
        }

        protected void SetupRows(IBarcodeLabel barcodeLabel, TRow label, TRow blankLabel)
        {
            var rows = new List<TRow>();
            if (barcodeLabel.StartPosition <= 3)
            {
                for (var i = 0; i < barcodeLabel.StartPosition; i++)
                    rows.Add(blankLabel);
            }

            var numberOfLabels = barcodeLabel.NumberOfLabels * barcodeLabel.NumberOfCopies;
            for (var i = 0; i < numberOfLabels; i++)
                rows.Add(label);

            DataSource = rows;
        }

        protected static string Pieces(int? pieces)
        {
            return pieces == null ? "0" : pieces.Value.ToString();
        }

        protected static string Weight(decimal? weight)
        {
            return weight == null ? "0.0" : weight.Value.ToString("#.0");
        }

        protected static string MasterAirWaybillNumber(IBarcodeLabel barcodeLabel)
        {
            return !string.IsNullOrEmpty(barcodeLabel.WayBillPrefix) && !string.IsNullOrEmpty(barcodeLabel.WayBillMaster)
                ? barcodeLabel.WayBillPrefix + "-" + barcodeLabel.WayBillMaster
                : string.Empty;
        }
    }

    /// <summary>The master air waybill label (airline, barcode, air waybill number, destination, pieces).</summary>
    public class BarcodeLabelReport : LabelReportBase<BarcodeLabelReportDataSource>
    {
        public void SetupReport(IBarcodeLabel barcodeLabel)
        {
            var hasMaster = !string.IsNullOrEmpty(barcodeLabel.WayBillPrefix) && !string.IsNullOrEmpty(barcodeLabel.WayBillMaster);
            SetupRows(barcodeLabel,
                new BarcodeLabelReportDataSource
                {
                    Airline = barcodeLabel.CarrierName,
                    AirWaybillNumber = MasterAirWaybillNumber(barcodeLabel),
                    Barcode = hasMaster ? string.Format("{0}{1}00000", barcodeLabel.WayBillPrefix, barcodeLabel.WayBillMaster) : string.Empty,
                    Destination = barcodeLabel.Destination,
                    TotalPieces = Pieces(barcodeLabel.NumberOfMasterPieces),
                    AdditionalInformation = barcodeLabel.AdditionalInformation
                },
                new BarcodeLabelReportDataSource { BlankLabel = true });
        }
    }

    public class ZebraBarcodeLabelReport : BarcodeLabelReport
    {
    }

    /// <summary>The consignee label of a house (consignee, house and master numbers, route, house pieces and weight, the label image).</summary>
    public class BarcodeConsigneeLabelReport : LabelReportBase<BarcodeConsigneeLabelReportDataSource>, IHouseBarcodeLabelReport
    {
        public void SetupReport(IBarcodeLabel barcodeLabel, byte[] image)
        {
            SetupRows(barcodeLabel,
                new BarcodeConsigneeLabelReportDataSource
                {
                    Consignee = barcodeLabel.Consignee,
                    HouseAirWaybillNumber = barcodeLabel.WayBillHouse,
                    MasterAirWaybillNumber = MasterAirWaybillNumber(barcodeLabel),
                    Origin = barcodeLabel.Origin,
                    Destination = barcodeLabel.Destination,
                    TotalHousePieces = Pieces(barcodeLabel.NumberOfHousePieces),
                    TotalHouseWeight = Weight(barcodeLabel.HouseWeight),
                    Image = image == null || image.Length == 0 ? null : System.Drawing.Image.FromStream(new System.IO.MemoryStream(image))
                },
                new BarcodeConsigneeLabelReportDataSource { BlankLabel = true });
        }
    }

    public class ZebraBarcodeConsigneeLabelReport : BarcodeConsigneeLabelReport
    {
    }

    /// <summary>The house label (house number and barcode, destination, house pieces and weight).</summary>
    public class BarcodeHouseLabelReport : LabelReportBase<BarcodeMasterAndHouseLabelReportDataSource>, IHouseBarcodeLabelReport
    {
        public void SetupReport(IBarcodeLabel barcodeLabel, byte[] image)
        {
            SetupRows(barcodeLabel,
                new BarcodeMasterAndHouseLabelReportDataSource
                {
                    Airline = barcodeLabel.CarrierName,
                    HouseAirWaybillNumber = barcodeLabel.WayBillHouse,
                    HouseBarcode = string.Format("H{0}", barcodeLabel.WayBillHouse),
                    MasterDestination = barcodeLabel.Destination,
                    TotalHousePieces = Pieces(barcodeLabel.NumberOfHousePieces),
                    TotalHouseWeight = Weight(barcodeLabel.HouseWeight)
                },
                new BarcodeMasterAndHouseLabelReportDataSource { BlankLabel = true });
        }
    }

    public class ZebraBarcodeHouseLabelReport : BarcodeHouseLabelReport
    {
    }
}

namespace CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabelReport
{
    /// <summary>Gives the house bill of lading label report for the printer: the Zebra (thermal) one or the sheet one.</summary>
    public class HouseBillOfLadingLabelReportProvider : IHouseBillOfLadingLabelReportProvider
    {
        public IHouseBillOfLadingLabelReport GetHouseBillOfLadingReport(bool isThermal)
        {
            if (isThermal)
                return new ZebraHouseBillOfLadingLabelReport();

            return new HouseBillOfLadingLabelReport();
        }
    }
}
