/*
 * Defines the XML shape of a purchase-invoice-saved message: the invoice id plus a list of links,
 * each pairing an actual cost id with an accrual id. XmlSerializer uses the names in the
 * attributes, so renaming the properties leaves the XML unchanged.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    [Serializable]
    [XmlRoot("purchaseInvoiceSavedEvent")]
    public class PurchaseInvoiceSavedEvent
    {
        [XmlElement("purchaseInvoiceId")]
        public Guid PurchaseInvoiceId { get; set; }

        [XmlArray("actualCosts")]
        [XmlArrayItem("actualCost")]
        public List<PurchaseInvoiceCost> AssociatedActualCosts { get; set; }

        public PurchaseInvoiceSavedEvent()
        {
            // Starting with an empty list means a message without an actualCosts element
            // deserializes to an empty list, not null.
            AssociatedActualCosts = new List<PurchaseInvoiceCost>();
        }
    }

    [Serializable]
    [XmlRoot("purchaseInvoiceCostLink")]
    public class PurchaseInvoiceCost
    {
        [XmlElement("actualCostId")]
        public Guid ActualCostId { get; set; }
        
        [XmlElement("accrualId")]
        public Guid AccrualId { get; set; }
    }

}
