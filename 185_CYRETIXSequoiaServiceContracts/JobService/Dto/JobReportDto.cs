/*
 * Holds one row of a job report: the job's identity, parties, route and cargo measures, shipment
 * details, declaration fields and invoice references, flattened into one serializable record. Each
 * property carries both a protobuf-net tag and a DataMember mark, so the same object works with
 * protobuf-net or WCF's DataContractSerializer. It shares many property names with JobFindDto but
 * numbers them differently. Some fields are also named differently, such as Pieces for Packages
 * and Split for SplitReference, so values must be copied between the two one property at a time,
 * not by tag.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    /// <summary>
    /// this is a job service dto.
    /// </summary>
    [ProtoContract, DataContract]
    public class JobReportDto
    {
         /// <summary>
         /// Tag 5 is the lowest and comes before a step-of-ten run from 10 to 410. Tags must stay
         /// unique within the class, and changing one breaks reading data already written with it.
         /// </summary>
         [ProtoMember(5), DataMember]
         public Guid JobHeaderId { get; set; }

         [ProtoMember(10), DataMember]
         public string JobReference { get; set; }

         [ProtoMember(20), DataMember]
         public string JobType { get; set; }

         [ProtoMember(30), DataMember]
         public string Customer { get; set; }

         [ProtoMember(40), DataMember]
         public string Consignor { get; set; }

         [ProtoMember(50), DataMember]
         public string Consignee { get; set; }

         [ProtoMember(60), DataMember]
         public string Origin { get; set; }

         [ProtoMember(70), DataMember]
         public string Destination { get; set; }

         [ProtoMember(80), DataMember]
         public string Description { get; set; }

         /// <summary>
         /// Pieces and both weights are nullable, so an absent measure stays null instead of
         /// reading as zero.
         /// </summary>
         [ProtoMember(90), DataMember]
         public int? Pieces { get; set; }

         [ProtoMember(100), DataMember]
         public decimal? GrossWeight { get; set; }

         [ProtoMember(110), DataMember]
         public decimal? ChargeableWeight { get; set; }

         [ProtoMember(120), DataMember]
         public string ExternalJobReferences { get; set; }

         [ProtoMember(130), DataMember]
         public string Master { get; set; }

         [ProtoMember(140), DataMember]
         public string House { get; set; }

         [ProtoMember(150), DataMember]
         public string Split { get; set; }

         [ProtoMember(160), DataMember]
         public string Carrier { get; set; }

         [ProtoMember(170), DataMember]
         public string FlightVessel { get; set; }

         [ProtoMember(180), DataMember]
         public DateTime? ShipmentDate { get; set; }

         [ProtoMember(190), DataMember]
         public string ShipmentConsignor { get; set; }

         [ProtoMember(200), DataMember]
         public string ShipmentConsignee { get; set; }

         [ProtoMember(210), DataMember]
         public string ShipmentOrigin { get; set; }

         [ProtoMember(220), DataMember]
         public string ShipmentDestination { get; set; }

         [ProtoMember(230), DataMember]
         public string ShipmentContainers { get; set; }

         [ProtoMember(240), DataMember]
         public string DeclarationType { get; set; }

         [ProtoMember(250), DataMember]
         public string EntryNumber { get; set; }

         [ProtoMember(260), DataMember]
         public string MovementReferenceNumber { get; set; }

         /// <summary>
         /// EntryAcceptanceDateTime is nullable, like ShipmentDate, so an entry with no acceptance
         /// time travels as null rather than DateTime.MinValue.
         /// </summary>
         [ProtoMember(270), DataMember]
         public DateTime? EntryAcceptanceDateTime { get; set; }

         [ProtoMember(280), DataMember]
         public string Status { get; set; }

         [ProtoMember(290), DataMember]
         public string TraderReference { get; set; }

         [ProtoMember(300), DataMember]
         public string Representation { get; set; }

         [ProtoMember(310), DataMember]
         public string Badge { get; set; }

         [ProtoMember(320), DataMember]
         public string MasterUcr { get; set; }

         [ProtoMember(330), DataMember]
         public string Route { get; set; }

         [ProtoMember(340), DataMember]
         public string DeclarationUcr { get; set; }

         [ProtoMember(350), DataMember]
         public string DeclarationUcrPart { get; set; }

         /// <summary>
         /// DeclarationConsignor and DeclarationConsignee sit beside the Shipment and plain
         /// Consignor/Consignee properties, so one record can carry three separate sets of party
         /// values.
         /// </summary>
         [ProtoMember(360), DataMember]
         public string DeclarationConsignor { get; set; }

         [ProtoMember(370), DataMember]
         public string DeclarationConsignee { get; set; }

         [ProtoMember(380), DataMember]
         public string TransportMode { get; set; }

         [ProtoMember(390), DataMember]
         public string InvoiceCurrency { get; set; }

         [ProtoMember(400), DataMember]
         public string SalesInvoiceNumbers { get; set; }

         [ProtoMember(410), DataMember]
         public string CreditNoteNumbers { get; set; }
    }

}
