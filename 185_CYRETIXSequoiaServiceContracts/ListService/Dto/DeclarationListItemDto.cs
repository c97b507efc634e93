/*
 * Carries one declaration row of a list as a flat record. The row holds party, premises, location,
 * transport, status, entry and revenue fields already resolved to codes and text. Both
 * DataContractSerializer and protobuf-net can read and write it. No member computes or validates
 * anything. The one piece of logic is PrimaryKey, which hands back DeclarationID so the row can be
 * keyed in the same way as other IRecordIdentifier types.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    /// <summary>
    /// DataContract means DataContractSerializer writes only the DataMember members and matches
    /// them by property name. ProtoContract means protobuf-net writes only the ProtoMember members
    /// and matches them by numeric tag. Every tag in this class is unique. Renumbering or reusing a
    /// tag sends data written under the old number to a different property, or drops it.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeclarationListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// Has no serializer attributes, so it is never written. On the receiving side it is
        /// recomputed from whatever DeclarationID arrived, which is Guid.Empty if none was sent.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return DeclarationID; }
        }

        /// <summary>
        /// Null here means no time was supplied, unlike CreatedOn. EntryAcceptanceTime (tag 42) is
        /// a separate value, and nothing in this class keeps the two in step.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public DateTime? AcceptanceTime { get; set; }

        [DataMember]
        [ProtoMember(2)]
        public string BadgeCode { get; set; }

        [DataMember]
        [ProtoMember(3)]
        public string BadgeLocation { get; set; }

        [DataMember]
        [ProtoMember(4)]
        public string BorderTransportModeCode { get; set; }

        [DataMember]
        [ProtoMember(5)]
        public string BorderTransportModeDescription { get; set; }

        [DataMember]
        [ProtoMember(6)]
        public string ConsigneeCity { get; set; }

        [DataMember]
        [ProtoMember(7)]
        public string ConsigneeCountryCode { get; set; }

        [DataMember]
        [ProtoMember(8)]
        public string ConsigneeCountryName { get; set; }

        [DataMember]
        [ProtoMember(9)]
        public string ConsigneeName { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public string ConsigneePostCode { get; set; }

        [DataMember]
        [ProtoMember(11)]
        public string ConsigneeShortCode { get; set; }

        [DataMember]
        [ProtoMember(12)]
        public string ConsigneeStreet { get; set; }

        [DataMember]
        [ProtoMember(13)]
        public string ConsigneeTid { get; set; }

        [DataMember]
        [ProtoMember(14)]
        public string ConsignorCity { get; set; }

        [DataMember]
        [ProtoMember(15)]
        public string ConsignorCountryCode { get; set; }

        [DataMember]
        [ProtoMember(16)]
        public string ConsignorCountryName { get; set; }

        [DataMember]
        [ProtoMember(17)]
        public string ConsignorName { get; set; }

        [DataMember]
        [ProtoMember(18)]
        public string ConsignorPostCode { get; set; }

        [DataMember]
        [ProtoMember(19)]
        public string ConsignorShortCode { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ConsignorStreet { get; set; }

        [DataMember]
        [ProtoMember(21)]
        public string ConsignorTid { get; set; }

        /// <summary>
        /// Non-nullable, so a missing value deserializes as DateTime.MinValue rather than null. A
        /// check for no creation time has to compare against that default.
        /// </summary>
        [DataMember]
        [ProtoMember(22)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(23)]
        public decimal? CustomsDutyPayable { get; set; }

        [DataMember]
        [ProtoMember(24)]
        public string DeclarantName { get; set; }

        [DataMember]
        [ProtoMember(25)]
        public string DeclarantShortCode { get; set; }

        [DataMember]
        [ProtoMember(26)]
        public string DeclarantTid { get; set; }

        /// <summary>
        /// Source of PrimaryKey, so it must be filled before the row is used as a keyed record. As
        /// a plain Guid, an unset value reads as Guid.Empty.
        /// </summary>
        [DataMember]
        [ProtoMember(27)]
        public Guid DeclarationID { get; set; }

        [DataMember]
        [ProtoMember(28)]
        public string DeclarationStatusDescription { get; set; }

        /// <summary>
        /// The nullable lookup ids in this class sit beside their code or description strings, as
        /// with DeclarationStatusDescription at tag 28. The text is carried alongside the id, and
        /// nothing here keeps the two consistent.
        /// </summary>
        [DataMember]
        [ProtoMember(29)]
        public Guid? DeclarationStatusID { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public DateTime? DeclarationStatusModifiedTime { get; set; }

        [DataMember]
        [ProtoMember(31)]
        public string DeclarationTypeCode { get; set; }

        [DataMember]
        [ProtoMember(32)]
        public Guid? DeclarationTypeID { get; set; }

        [DataMember]
        [ProtoMember(33)]
        public string DeclarationTypeName { get; set; }

        [DataMember]
        [ProtoMember(34)]
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// DataContract member names come from the property name. Renaming this property changes
        /// what DataContractSerializer reads and writes, while the proto side still matches through
        /// tag 35.
        /// </summary>
        [DataMember]
        [ProtoMember(35)]
        public string DeclartionUcrPartNumber { get; set; }

        [DataMember]
        [ProtoMember(36)]
        public decimal? DeferedRevenue { get; set; }

        [DataMember]
        [ProtoMember(37)]
        public string DefermentNumber { get; set; }

        [DataMember]
        [ProtoMember(38)]
        public string DefermentPrefix { get; set; }

        [DataMember]
        [ProtoMember(39)]
        public Guid? DispatchCountryID { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string DispatchCountryName { get; set; }

        [DataMember]
        [ProtoMember(41)]
        public string DispatchIsoCode { get; set; }

        [DataMember]
        [ProtoMember(42)]
        public DateTime? EntryAcceptanceTime { get; set; }

        [DataMember]
        [ProtoMember(43)]
        public string EntryNumber { get; set; }

        [DataMember]
        [ProtoMember(44)]
        public string EntryEpuNumber { get; set; }

        [DataMember]
        [ProtoMember(45)]
        public string EntryRoute { get; set; }

        [DataMember]
        [ProtoMember(46)]
        public string EntryRouteDescription { get; set; }

        [DataMember]
        [ProtoMember(47)]
        public Guid? EntryRouteID { get; set; }

        [DataMember]
        [ProtoMember(48)]
        public string EntryVersionNumber { get; set; }

        [DataMember]
        [ProtoMember(49)]
        public DateTime? Finalised { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string GoodsLocationCountryCode { get; set; }

        [DataMember]
        [ProtoMember(51)]
        public string GoodsLocationPortCode { get; set; }

        [DataMember]
        [ProtoMember(52)]
        public Guid? GoodsLocationShedID { get; set; }

        [DataMember]
        [ProtoMember(53)]
        public string IcsCode { get; set; }

        [DataMember]
        [ProtoMember(54)]
        public Guid? IcsCodeID { get; set; }

        [DataMember]
        [ProtoMember(55)]
        public string IcsDescription { get; set; }

        [DataMember]
        [ProtoMember(56)]
        public decimal? ImmediateRevenue { get; set; }

        [DataMember]
        [ProtoMember(57)]
        public string InlandTransportModeCode { get; set; }

        [DataMember]
        [ProtoMember(58)]
        public string InlandTransportModeDescription { get; set; }

        /// <summary>
        /// A plain bool, so a row sent without it reads as false.
        /// </summary>
        [DataMember]
        [ProtoMember(59)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// ItemCount and TotalPackages (tag 84) are nullable, so an unknown count stays null
        /// instead of collapsing to 0.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public int? ItemCount { get; set; }

        [DataMember]
        [ProtoMember(61)]
        public string JobReference { get; set; }

        [DataMember]
        [ProtoMember(62)]
        public string MasterUcr { get; set; }

        [DataMember]
        [ProtoMember(63)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(64)]
        public string Mrn { get; set; }

        [DataMember]
        [ProtoMember(65)]
        public decimal? OtherRevenue { get; set; }

        [DataMember]
        [ProtoMember(66)]
        public string PremisesCity { get; set; }

        [DataMember]
        [ProtoMember(67)]
        public string PremisesCountryCode { get; set; }

        [DataMember]
        [ProtoMember(68)]
        public string PremisesCountryName { get; set; }

        [DataMember]
        [ProtoMember(69)]
        public string PremisesName { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string PremisesPostCode { get; set; }

        [DataMember]
        [ProtoMember(71)]
        public string PremisesShortCode { get; set; }

        [DataMember]
        [ProtoMember(72)]
        public string PremisesStreet { get; set; }

        [DataMember]
        [ProtoMember(73)]
        public string RepresentationDescription { get; set; }

        [DataMember]
        [ProtoMember(74)]
        public string RepresentationValue { get; set; }

        [DataMember]
        [ProtoMember(75)]
        public decimal? RevenuePayable { get; set; }

        /// <summary>
        /// A second non-nullable id, independent of DeclarationID. It reads as Guid.Empty when not
        /// sent.
        /// </summary>
        [DataMember]
        [ProtoMember(76)]
        public Guid SadHeaderID { get; set; }

        [DataMember]
        [ProtoMember(77)]
        public string ShedCode { get; set; }

        [DataMember]
        [ProtoMember(78)]
        public string ShedLocation { get; set; }

        [DataMember]
        [ProtoMember(79)]
        public string ShedName { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string SoeCode { get; set; }

        [DataMember]
        [ProtoMember(81)]
        public string SoeDescription { get; set; }

        [DataMember]
        [ProtoMember(82)]
        public Guid? StatusOfExportEntryID { get; set; }

        [DataMember]
        [ProtoMember(83)]
        public string StatusSummary { get; set; }

        [DataMember]
        [ProtoMember(84)]
        public int? TotalPackages { get; set; }

        [DataMember]
        [ProtoMember(85)]
        public string TraderReference { get; set; }

        [DataMember]
        [ProtoMember(86)]
        public Guid? TransportCountryID { get; set; }

        [DataMember]
        [ProtoMember(87)]
        public string TransportCountryName { get; set; }

        [DataMember]
        [ProtoMember(88)]
        public string TransportIdentification { get; set; }

        [DataMember]
        [ProtoMember(89)]
        public string TransportIsoCode { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public Guid? TransportModeAtBorderID { get; set; }

        [DataMember]
        [ProtoMember(91)]
        public decimal? VatPayable { get; set; }

        /// <summary>
        /// CreatedBy and ModifiedBy are plain strings with no link to CreatedOn or ModifiedOn. One
        /// can be set without the other.
        /// </summary>
        [DataMember]
        [ProtoMember(92)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(93)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Tags jump from 93 to 130 and then step by five. protobuf-net allows gaps, and the
        /// numbers in between are unused in this class, so a new member can take one of them or any
        /// number above 145.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public decimal? DutyPaid { get; set; }

        [DataMember]
        [ProtoMember(135)]
        public decimal? VatPaid { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public decimal? OtherRevenuePaid { get; set; }

        /// <summary>
        /// The paid amounts (tags 130 to 145) pair by name with the payable ones, for example
        /// RevenuePaid with RevenuePayable at tag 75. The class derives neither from the other, so
        /// any outstanding balance has to be worked out by the caller.
        /// </summary>
        [DataMember]
        [ProtoMember(145)]
        public decimal? RevenuePaid { get; set; }
    }
}
