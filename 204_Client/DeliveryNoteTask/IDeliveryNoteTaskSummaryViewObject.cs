/*
 * Summary fields for a delivery note task; the delivery date is kept as plain text.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce;

namespace CYRETIX.Sequoia.Client.Transportation.DeliveryNoteTask
{
    public interface IDeliveryNoteTaskSummaryViewObject
    {
        string Name { get; set; }
        string Reference { get; set; }
        string DeliveryDate { get; set; }
    }
}
