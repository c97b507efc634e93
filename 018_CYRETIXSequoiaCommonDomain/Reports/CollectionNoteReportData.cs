namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlRoot(
        ElementName = "collectionNoteReportData",
        Namespace = "",
        IsNullable = false)]
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class CollectionNoteReportData
    {
        /// <remarks/>
        [XmlElement("collectionAddress", Order = 1)]
        public string CollectionAddress { get; set; }

        /// <remarks/>
        [XmlElement("collectionNoteNumber", Order = 2)]
        public string CollectionNoteNumber { get; set; }

        /// <remarks/>
        [XmlElement("collectionDateTime", Order = 3)]
        public string CollectionDateTime { get; set; }

        /// <remarks/>
        [XmlElement("yourReference", Order = 4)]
        public string YourReference { get; set; }

        /// <remarks/>
        [XmlElement("ourReference", Order = 5)]
        public string OurReference { get; set; }

        /// <remarks/>
        [XmlElement("goodsDescription", Order = 6)]
        public string GoodsDescription { get; set; }

        /// <remarks/>
        [XmlElement("packagesAndMarks", Order = 7)]
        public string PackagesAndMarks { get; set; }

        /// <remarks/>
        [XmlElement("numberOfPackages", Order = 8)]
        public string NumberOfPackages { get; set; }

        /// <remarks/>
        [XmlElement("grossWeight", Order = 9)]
        public string GrossWeight { get; set; }

        /// <remarks/>
        [XmlElement("origin", Order = 10)]
        public string Origin { get; set; }

        /// <remarks/>
        [XmlElement("destination", Order = 11)]
        public string Destination { get; set; }

        /// <remarks/>
        [XmlElement("master", Order = 12)]
        public string Master { get; set; }

        /// <remarks/>
        [XmlElement("house", Order = 13)]
        public string House { get; set; }

        /// <remarks/>
        [XmlElement("splitRef", Order = 14)]
        public string SplitRef { get; set; }

        /// <remarks/>
        [XmlElement("transportDetails", Order = 15)]
        public string TransportDetails { get; set; }

        /// <remarks/>
        [XmlElement("shipperDetail", Order = 16)]
        public string ShipperDetail { get; set; }

        /// <remarks/>
        [XmlElement("otherInformation", Order = 17)]
        public string OtherInformation { get; set; }

        /// <remarks/>
        [XmlElement("deliveryAddress", Order = 18)]
        public string DeliveryAddress { get; set; }

        /// <remarks/>
        [XmlElement("consigneeDetails", Order = 19)]
        public string ConsigneeDetails { get; set; }

        /// <remarks/>
        [XmlElement("transportCompany", Order = 20)]
        public string TransportCompany { get; set; }

        /// <remarks/>
        [XmlElement("vehicleRegistration", Order = 21)]
        public string VehicleRegistration { get; set; }

        /// <remarks/>
        [XmlElement("personCollecting", Order = 22)]
        public string PersonCollecting { get; set; }

        /// <remarks/>
        [XmlElement("driverIdentifier", Order = 23)]
        public string DriverIdentifier { get; set; }

        /// <remarks/>
        [XmlElement("parentId", Order = 24)]
        public Guid ParentId { get; set; }

        /// <remarks/>
        [XmlElement("driverGuid", Order = 25)]
        public Guid? DriverGuid { get; set; }
    }
}
