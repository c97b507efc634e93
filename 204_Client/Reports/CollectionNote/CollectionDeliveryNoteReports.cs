// Written for the build: the collection and delivery note reports that CollectionDeliveryNoteReportManager fills with
// one CollectionNoteBindingSource / DeliveryNoteBindingSource row and shows or e-mails; their layouts are not in the
// source, so each is the plain report (written after TradingConditionsReport beside them).
using DevExpress.XtraReports.UI;

namespace CYRETIX.Sequoia.Client.Transportation.Reports.CollectionNote
{
    public class CollectionNoteReport : XtraReport
    {
    }
}

namespace CYRETIX.Sequoia.Client.Transportation.Reports.DeliveryNote
{
    public class DeliveryNoteReport : XtraReport
    {
    }
}
