/*
 * Describes an entry summary declaration update as XML, with references, status text and time, a
 * job reference and a list of external references. No constructor creates that list, so a new
 * instance holds null there until it is assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    
    [XmlRoot("ensDeclarationUpdateNotification")]
    public class EnsDeclarationUpdatedEventInternalPayload
    {
        [XmlElement("localReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

        [XmlElement("movementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        [XmlElement("status")]
        public string Status { get; set; }
        /// <summary>
        /// Non-nullable, so an unset status time is DateTime.MinValue.
        /// </summary>
        [XmlElement("statusDateTime")]
        public DateTime StatusDateTime { get; set; }

        [XmlElement("traderReference")]
        public string TraderReference { get; set; }




        [XmlElement("jobReference")]
        public string JobReference { get; set; }
        [XmlArray("externalReferences"), XmlArrayItem("externalJobReference")]
        public List<ExternalJobReference> ExternalReferences { get; set; }

        /// <summary>
        /// Unlike the reference types in other payloads, this one pairs code with a description
        /// element instead of a reference element.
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
