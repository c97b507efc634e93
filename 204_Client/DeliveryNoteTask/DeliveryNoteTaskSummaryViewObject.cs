/*
 * Holds three display strings (name, reference and formatted delivery date) that the presenter
 * fills and binds to the summary view.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Transportation.Properties;

namespace CYRETIX.Sequoia.Client.Transportation.DeliveryNoteTask
{
    public class DeliveryNoteTaskSummaryViewObject : IDeliveryNoteTaskSummaryViewObject
    {
        public string Name { get; set; }
        public string Reference { get; set; }
        public string DeliveryDate { get; set; }
    }
}
