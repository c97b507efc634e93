/*
 * Holds an air transport message acknowledgement as XML. It carries the master and house air
 * waybill numbers, a status time, the originating message, a processing indicator and descriptive
 * text.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [XmlRoot("airTransportMessageAcknowledgementEvent")]
    [Serializable]
    public class AirTransportMessageAcknowledgementEvent
    {
        [XmlElement("masterAirWaybill")]
        public string MasterAirWaybillNumber { get; set; }

        [XmlElement("houseAirWaybill")]
        public string HouseAirWaybillNumber { get; set; }

        /// <summary>
        /// If statusDateTime is absent, this keeps DateTime's default minimum value, because a
        /// DateTime cannot be null.
        /// </summary>
        [XmlElement("statusDateTime")]
        public DateTime StatusDateTime { get; set; }

        [XmlElement("originatingMessage")]
        public string OriginatingMessage { get; set; }

        [XmlElement("processingIndicator")]
        public string ProcessingIndicator { get; set; }

        [XmlElement("messageTextDescription")]
        public string MessageTextDescription { get; set; }
    }
}
