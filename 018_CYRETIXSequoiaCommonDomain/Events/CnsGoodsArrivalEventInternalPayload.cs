/*
 * Describes a goods arrival event as a flat XML record of local and movement references, the
 * border transport country and four goods location parts, each a string element.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    
    [XmlRoot("CnsGoodsArrivalEventInternalPayload")]
    public class CnsGoodsArrivalEventInternalPayload
    {
        [XmlElement("lrn")]
        public string LocalReferenceNumber { get; set; }
        [XmlElement("mrn")]
        public string MovementReferenceNumber { get; set; }
        [XmlElement("transportCountryAtBorder")]
        public string TransportCountryAtBorder { get; set; }
        [XmlElement("goodsLocationCountry")]
        public string GoodsLocationCountry { get; set; }
        [XmlElement("goodsLocationType")]
        public string GoodsLocationType { get; set; }
        [XmlElement("goodsLocationQualifier")]
        public string GoodsLocationQualifier { get; set; }
        [XmlElement("goodsLocationDetail")]
        public string GoodsLocationDetail { get; set; }
    }
}
