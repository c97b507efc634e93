/*
 * Carries a single local reference number, and its XML root name is the same string as the
 * documentary examination payload's root.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    [XmlRoot("cdsDeclarationDocumentaryExaminationRequiredNotificationPayload")]
    public class CdsDeclarationPhysicalCheckRequiredNotificationInternalPayload
    {
        [XmlElement("localReferenceNumber")]
        public string LocalReferenceNumber { get; set; }


    }
}
