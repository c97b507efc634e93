/*
 * Defines the XML shape of a CDS finalisation error report. XmlSerializer writes it as a root
 * element "cdsFinalisationErrorReportData" in no namespace, with its children in the Order
 * sequence 0 to 9. Errors has no wrapper element, so a list of two messages becomes two sibling
 * "errors" elements, and a null list writes none. ReceivedTime is a non-nullable DateTime, so it
 * is written even when it was never set.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlRoot(
        ElementName = "cdsFinalisationErrorReportData",
        Namespace = "",
        IsNullable = false)]
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class CdsFinalisationErrorReportData
    {
        /// <remarks/>
        [XmlElement("ucr", Order = 0)]
        public string Ucr { get; set; }

        /// <remarks/>
        [XmlElement("receivedTime", Order = 1)]
        public DateTime ReceivedTime { get; set; }

        /// <remarks/>
        [XmlElement("mucr", Order = 2)]
        public string Mucr { get; set; }

        /// <remarks/>
        [XmlElement("errors", Order = 3)]
        public List<string> Errors { get; set; }

        /// <remarks/>
        [XmlElement("messageCode", Order = 4)]
        public string MessageCode { get; set; }

        /// <remarks/>
        [XmlElement("actionCode", Order = 5)]
        public string ActionCode { get; set; }

        /// <remarks/>
        [XmlElement("movementReference", Order = 6)]
        public string MovementReference { get; set; }

        /// <remarks/>
        [XmlElement("operationType", Order = 7)]
        public string OperationType { get; set; }

        /// <remarks/>
        [XmlElement("responseType", Order = 8)]
        public string ResponseType { get; set; }

        /// <summary>
        /// Order 9 makes this the last element. Once any element member has an Order, XmlSerializer
        /// rejects the type if another member lacks one, so a new member needs the next number.
        /// </summary>
        [XmlElement("jobReference", Order = 9)]
        public string JobReference { get; set; }
    }
}
