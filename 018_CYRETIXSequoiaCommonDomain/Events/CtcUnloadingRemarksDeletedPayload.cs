/*
 * Defines an XML record that identifies deleted unloading remarks by movement and trader
 * reference. It also defines a plain status update type for the same remarks.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    
    [XmlRoot("ctcUnloadingRemarksDeletedPayload")]
    public class CtcUnloadingRemarksDeletedPayload
    {
        [XmlElement("movementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        
        [XmlElement("traderReference")]
        public string TraderReference { get; set; }

    }

    /// <summary>
    /// With no XML attributes, XmlSerializer would name elements after the properties as written.
    /// </summary>
    public class CtcUnloadingRemarksStatusUpdateEventPayload
    {
        public string TraderReference { get; set; }
        public string MovementReferenceNumber { get; set; }

        public string UnloadingRemarksStatus { get; set; }
        public int UnloadingRemarksStatusCode { get; set; }
        public DateTime UnloadingRemarksStatusDate { get; set; }
    }
}
