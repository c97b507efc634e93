/*
 * Holds the fields of a declaration clearance notification for XmlSerializer, each property bound
 * to a lower-camel-case element name, with the external job references written as a wrapped list.
 * No constructor or default is set, so every property, the list included, stays null until
 * assigned or read back from XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    /// <summary>
    /// The payload of the "declarationClearanceNotification" event that the declaration service publishes when a
    /// declaration is cleared (written from its generator in the declaration service and the API's event mapper,
    /// after the CDS payload beside it).
    /// </summary>
    [Serializable]
    [XmlRoot("declarationClearanceNotificationPayload")]
    public class DeclarationClearanceNotificationPayload
    {
        [XmlElement("declarationType")]
        public string DeclarationType { get; set; }

        [XmlElement("declarationUcr")]
        public string DeclarationUcr { get; set; }

        [XmlElement("declarationUcrPart")]
        public string DeclarationUcrPart { get; set; }

        [XmlElement("masterUcr")]
        public string MasterUcr { get; set; }

        [XmlElement("traderReference")]
        public string TraderReference { get; set; }

        [XmlElement("entryVersion")]
        public string EntryVersion { get; set; }

        [XmlElement("epuNumber")]
        public string EpuNumber { get; set; }

        [XmlElement("entryNumber")]
        public string EntryNumber { get; set; }

        [XmlElement("entryDateTime")]
        public DateTime? EntryDateTime { get; set; }

        [XmlElement("clearanceDateTime")]
        public DateTime? ClearanceDateTime { get; set; }

        [XmlElement("icsCode")]
        public string IcsCode { get; set; }

        [XmlElement("jobReference")]
        public string JobReference { get; set; }

        /// <summary>
        /// The list is written as an externalReferences element holding one externalJobReference
        /// element per entry; unlike the acceptance payload's list, nothing here creates it.
        /// </summary>
        [XmlArray("externalReferences"), XmlArrayItem("externalJobReference")]
        public List<ExternalJobReference> ExternalReferences { get; set; }

        /// <summary>
        /// Nested, so it can share its name with the acceptance payload's nested
        /// ExternalJobReference, which carries a "reference" element where this one carries
        /// "description".
        /// </summary>
        [Serializable]
        public class ExternalJobReference
        {
            [XmlElement("code")]
            public string Code { get; set; }

            [XmlElement("description")]
            public string Description { get; set; }
        }
    }
}
