/*
 * Describes a declaration status update as XML, with status, status time, reference numbers, a job
 * reference and a list of external references. The constructor creates that list, so callers can
 * add entries directly. The UCR part is written as ucrPartNumber, not as declarationUcrPart as in
 * the other payloads.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    [XmlRoot("declarationUpdatedNotification")]
    public class CdsDeclarationUpdatedNotificationInternalPayload
    {
        [XmlElement("declarationStatus")]
        public string DeclarationStatus { get; set; }

        /// <summary>
        /// Non-nullable, so an update read without statusTime holds DateTime.MinValue.
        /// </summary>
        [XmlElement("statusTime")]
        public DateTime StatusDateTime { get; set; }
        [XmlElement("lrn")]
        public string LocalReferenceNumber { get; set; }
        [XmlElement("declarationUcr")]
        public string DeclarationUcr { get; set; }
        [XmlElement("ucrPartNumber")]
        public string DeclarationUcrPart { get; set; }
        [XmlElement("traderReference")]
        public string TraderReference { get; set; }

        [XmlElement("mrn")]
        public string MovementReferenceNumber { get; set; }

        [XmlElement("jobReference")]
        public string JobReference { get; set; }
        [XmlArray("externalReferences"), XmlArrayItem("externalJobReference")]
        public List<ExternalJobReference> ExternalReferences { get; set; }

        public CdsDeclarationUpdatedNotificationInternalPayload()
        {
            ExternalReferences = new List<ExternalJobReference>();
        }

        /// <summary>
        /// A code and reference pair nested here, distinct from the same-named types in other
        /// payloads.
        /// </summary>
        [Serializable]
        public class ExternalJobReference
        {
            [XmlElement("code")]
            public string Code { get; set; }
            [XmlElement("reference")]
            public string Reference { get; set; }
        }
    }
}
