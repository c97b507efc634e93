/*
 * House bill of lading label report contract. The report is set up from a label, can show and
 * close a preview, and raises EndPrint.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabelReport
{
    public interface IHouseBillOfLadingLabelReport
    {
        void SetupReport(IHouseBillOfLadingLabel houseBillOfLadingLabel);
        void ShowPreview();
        void ClosePreview();
        event EventHandler EndPrint;
    }
}
