/*
 * Summarises unloading remarks as XML, with an identifier, movement reference, status text, code
 * and date, plus an optional unloading date and completion flag.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    
    [XmlRoot("ctcUnloadingRemarksSummaryPayload")]
    public class CtcUnloadingRemarksSummaryPayload
    {
        [XmlElement("unloadingRemarksId")]
        public Guid UnloadingRemarksId { get; set; }

        [XmlElement("movementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        [XmlElement("status")]
        public string Status { get; set; }
        [XmlElement("statusCode")]
        public int StatusCode { get; set; }
        [XmlElement("statusDate")]
        public DateTime? StatusDate { get; set; }

        [XmlElement("unloadingDate")]
        public DateTime? UnloadingDate { get; set; }

        /// <summary>
        /// A nullable bool gives three states: true, false, or no value recorded.
        /// </summary>
        [XmlElement("unloadingComplete")]
        public bool? UnloadingComplete { get; set; }
    }
}
