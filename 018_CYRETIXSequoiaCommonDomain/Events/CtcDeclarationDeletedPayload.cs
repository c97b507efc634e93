/*
 * Identifies a deleted declaration by trader reference and local reference number, each written as
 * a string element under its own root.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    
    [XmlRoot("ctcDeclarationDeletedPayload")]
    public class CtcDeclarationDeletedPayload
    {
        [XmlElement("traderReference")]
        public string TraderReference { get; set; }
        
        [XmlElement("localReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

    }
}
