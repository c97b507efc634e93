/*
 * Carries one shipment record as flat data that the WCF DataContractSerializer and protobuf-net
 * can both serialize, with ShipmentID returned as the key through PrimaryKey. Type, category and
 * state are sent both as Guids and as description text. Carriers appear as separate air and ocean
 * code and name pairs, so one item holds both the ids and their readable text.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ShipmentListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// The four id Guids are non-nullable, so each one always travels with a value, which is
        /// Guid.Empty when unset.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public Guid ShipmentID { get; set; }

        [DataMember]
        [ProtoMember(2)]
        public Guid ShipmentTypeID { get; set; }

        [DataMember]
        [ProtoMember(3)]
        public Guid ShipmentCategoryID { get; set; }

        [DataMember]
        [ProtoMember(4)]
        public Guid ShipmentStateID { get; set; }

        [DataMember]
        [ProtoMember(5)]
        public string ShipmentReference { get; set; }

        [DataMember]
        [ProtoMember(6)]
        public string FlightNumber { get; set; }

        /// <summary>
        /// Packages and GrossWeight are nullable, so an unknown count or weight (null) stays
        /// distinct from zero.
        /// </summary>
        [DataMember]
        [ProtoMember(7)]
        public int? Packages { get; set; }

        [DataMember]
        [ProtoMember(8)]
        public double? GrossWeight { get; set; }

        [DataMember]
        [ProtoMember(9)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public string MasterUcr { get; set; }

        [DataMember]
        [ProtoMember(11)]
        public DateTime? MasterUcrCloseDateTime { get; set; }

        [DataMember]
        [ProtoMember(12)]
        public string Master { get; set; }

        [DataMember]
        [ProtoMember(13)]
        public string House { get; set; }

        [DataMember]
        [ProtoMember(14)]
        public DateTime? ShipmentDate { get; set; }

        [DataMember]
        [ProtoMember(15)]
        public string Vessel { get; set; }

        [DataMember]
        [ProtoMember(16)]
        public string Voyage { get; set; }

        /// <summary>
        /// ShipmentStateDateTime and ModifiedOn are plain DateTime values, unlike the nullable
        /// dates around them. They always hold a value, which is DateTime.MinValue if never set.
        /// </summary>
        [DataMember]
        [ProtoMember(17)]
        public DateTime ShipmentStateDateTime { get; set; }

        [DataMember]
        [ProtoMember(18)]
        public bool IsDeleted { get; set; }

        [DataMember]
        [ProtoMember(19)]
        public string AirCarrierCode { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string AirCarrierName { get; set; }

        [DataMember]
        [ProtoMember(21)]
        public string OceanCarrierCode { get; set; }

        [DataMember]
        [ProtoMember(22)]
        public string OceanCarrierName { get; set; }

        [DataMember]
        [ProtoMember(23)]
        public string OriginPortCode { get; set; }

        [DataMember]
        [ProtoMember(24)]
        public string DestinationPortCode { get; set; }

        [DataMember]
        [ProtoMember(25)]
        public string ConsigneeName { get; set; }

        [DataMember]
        [ProtoMember(26)]
        public string ConsignorName { get; set; }

        [DataMember]
        [ProtoMember(27)]
        public string ShipmentTypeDescription { get; set; }

        [DataMember]
        [ProtoMember(28)]
        public string ShipmentStateDescription { get; set; }

        [DataMember]
        [ProtoMember(29)]
        public string ShipmentCategoryDescription { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// These location ids are nullable, so a shipment can lack an origin or destination
        /// reference while still carrying the port code text.
        /// </summary>
        [DataMember]
        [ProtoMember(31)]
        public Guid? OriginUnLocationID { get; set; }

        [DataMember]
        [ProtoMember(32)]
        public Guid? DestinationUnLocationID { get; set; }

        /// <summary>
        /// Tags jump from 32 to 40 and then to 50. The unused numbers in between can take new
        /// members, but existing tags must not be renumbered.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string ShipmentContainers {get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string TrailerNumber { get; set; }

        /// <summary>
        /// This key is not serialized; it is derived from ShipmentID on every read.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return ShipmentID;
            }
        }
    }
}
