/*
 * Report contract. The report is set up from a barcode label plus image bytes, can show and close
 * a preview, can be disposed, and raises EndPrint.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport
{
    public interface IHouseBarcodeLabelReport
    {
        void SetupReport(IBarcodeLabel barcodeLabel, byte[] image);
        void ShowPreview();
        void ClosePreview();
        void Dispose();
        event EventHandler EndPrint;
    }
}
