// Written for the build: the published events and payloads that 168's publication event mappers read (GB declaration
// departure, agent inventory, freight status, inter-shed removal and FSU air waybill status events) and that no file of
// the first commit declares; laid out as their CDS siblings in this namespace, with the members the mappers read.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    /// <summary>
    /// Serialized under the root agentInventoryModifiedEvent; with no XmlElement attributes, every
    /// property is written as an element named exactly like the property, e.g.
    /// &lt;MasterAirwayBillNumber&gt;, so renaming a property changes the XML.
    /// </summary>
    [Serializable]
    [XmlRoot("agentInventoryModifiedEvent")]
    public class AgentInventoryModifiedEvent
    {
        /// <summary>
        /// Not nullable: an unset time is written as DateTime.MinValue.
        /// </summary>
        public DateTime ModifiedTime { get; set; }
        // set by the orchestration engine's CreateAgentInventoryModifiedActivity (142)
        public Guid AgentInventory { get; set; }
        public Guid MessageLogId { get; set; }
        public string MessageType { get; set; }
        public string Shed { get; set; }
        public string ArrivalPort { get; set; }
        public string MasterAirwayBillPrefix { get; set; }
        public string MasterAirwayBillNumber { get; set; }
        public string HouseAirwayBillNumber { get; set; }
        public string SplitReferenceNumber { get; set; }
        public string NominatedAgent { get; set; }
    }

    /// <summary>
    /// Carries the same port, shed, agent and air waybill key fields as the modified event; only
    /// the status time differs, and it is nullable.
    /// </summary>
    [Serializable]
    [XmlRoot("agentInventoryStatus1SetEvent")]
    public class AgentInventoryStatus1SetEvent
    {
        public string ArrivalPort { get; set; }
        public string Shed { get; set; }
        public string NominatedAgent { get; set; }
        public string MasterAirwayBillPrefix { get; set; }
        public string MasterAirwayBillNumber { get; set; }
        public string HouseAirwayBillNumber { get; set; }
        public string SplitReferenceNumber { get; set; }
        public DateTime? Status1DateTime { get; set; }
    }

    /// <summary>
    /// Element names here use "AirWaybill" while the other events use "AirwayBill"; XML element
    /// names are case-sensitive, so the two spellings are different fields.
    /// </summary>
    [Serializable]
    [XmlRoot("airWaybillFsuStatusUpdateEvent")]
    public class AirWaybillFsuStatusUpdateEvent
    {
        public string MasterAirWaybillNumber { get; set; }
        public DateTime StatusDateTime { get; set; }
        public List<string> StatusDetails { get; set; }

        public AirWaybillFsuStatusUpdateEvent()
        {
            // The list is created in the constructor, so StatusDetails is not null after
            // construction; XmlSerializer writes it as <StatusDetails> holding one <string>
            // element per entry.
            StatusDetails = new List<string>();
        }
    }

    /// <summary>
    /// Gives a status code with its text and time for one air waybill, identified by prefix,
    /// master, house and split reference.
    /// </summary>
    [Serializable]
    [XmlRoot("freightStatusNotificationEvent")]
    public class FreightStatusNotificationEvent
    {
        // set by the orchestration engine's CreateQUANEBEXFsnStatusContentActivity (142)
        public Guid QuanebexInventoryId { get; set; }
        public string Shed { get; set; }
        public string ArrivalPort { get; set; }
        public string NominatedAgent { get; set; }
        public string MasterAirwayBillPrefix { get; set; }
        public string MasterAirwayBillNumber { get; set; }
        public string HouseAirwayBillNumber { get; set; }
        public string SplitReferenceNumber { get; set; }
        public string Status { get; set; }
        public string StatusText { get; set; }
        public DateTime Time { get; set; }
        public string ExternalReference { get; set; }
    }

    /// <summary>
    /// Describes goods moving between sheds: air waybill, flight, goods details, and the sender and
    /// recipient shed with their locations; flight date, weight and piece count are nullable.
    /// </summary>
    [Serializable]
    [XmlRoot("interShedRemovalNotificationEventPayload")]
    public class InterShedRemovalNotificationEventPayload
    {
        public string AgentReference { get; set; }
        public string AirCarrierCode { get; set; }
        public string AirWaybillPrefix { get; set; }
        public string AirWaybillMaster { get; set; }
        public string AirWaybillHouse { get; set; }
        public string AirWaybillSplitReference { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string FlightNumber { get; set; }
        public DateTime? FlightDate { get; set; }
        public string GoodsDescription { get; set; }
        public decimal? GrossWeight { get; set; }
        public int? NumberOfPieces { get; set; }
        public string NominatedAgent { get; set; }
        public string ShipmentDescriptionCode { get; set; }
        public string SenderShed { get; set; }
        public string SenderShedLocation { get; set; }
        public string RecipientShed { get; set; }
        public string RecipientShedLocation { get; set; }
        public string ExternalReference { get; set; }
    }

    /// <summary>An external job reference of a departed declaration (its type code and reference).</summary>
    [Serializable]
    public class ExternalJobReference
    {
        /// <summary>
        /// No XmlRoot: it is written only as an item of
        /// DeclarationDepartureNotificationEventPayload's list, as an &lt;ExternalJobReference&gt;
        /// element.
        /// </summary>
        public string Type { get; set; }
        public string Reference { get; set; }
    }

    /// <summary>
    /// The root element name leaves out "Event", unlike the class name. Neither list is created in
    /// a constructor, so both stay null unless set, and XmlSerializer then writes neither.
    /// </summary>
    [Serializable]
    [XmlRoot("declarationDepartureNotificationPayload")]
    public class DeclarationDepartureNotificationEventPayload
    {
        public string DeclarationType { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public string MasterUcr { get; set; }
        public string Epu { get; set; }
        public string EntryNumber { get; set; }
        public string MovementRreferenceNumber { get; set; }
        public string ConsignorEori { get; set; }
        public string ConsigneeEori { get; set; }
        public string JobReference { get; set; }
        public string TraderReference { get; set; }
        public DateTime? DateOfEntry { get; set; }
        public DateTime? AcceptanceDate { get; set; }
        public DateTime? DepartureDate { get; set; }
        public List<ExternalJobReference> ExternalJobReferences { get; set; }
        public List<string> ExternalDeclarationReferences { get; set; }
    }
}
