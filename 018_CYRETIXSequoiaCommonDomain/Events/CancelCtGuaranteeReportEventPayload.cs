/*
 * Holds one Guid report identifier, written as a reportId element under its own XML root.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    
    [XmlRoot("cancelCtGuaranteeReportEventPayload")]
    public class CancelCtGuaranteeReportEventPayload
    {
        [XmlElement("reportId")]
        public Guid ReportId { get; set; }
    }
}
