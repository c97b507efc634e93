/*
 * Defines one flat row of a declaration list. The row holds the declaration's parties, routing,
 * status, revenue and audit fields as plain properties, so a whole row travels in one message. The
 * class is marked for two serializers at once: DataMember drives WCF's DataContractSerializer and
 * ProtoMember drives protobuf-net, so a new property needs both attributes to appear on both
 * wires. Foreign keys are flattened next to their display text, with an ID beside a code, name or
 * description, so a reader gets both from the same row. PrimaryKey is derived from DeclarationID
 * rather than stored.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    /// <summary>
    /// Protobuf-net knows each property only by its ProtoMember tag, so tags must stay unique
    /// within the class and must not be renumbered once data or peers depend on them. The tags here
    /// step by 10 from 10 to 1010, which leaves gaps for inserting a property without disturbing
    /// its neighbours. The DataMember attributes set no Name or Order, so WCF uses each property
    /// name as its element name and orders members alphabetically. Renaming a property therefore
    /// changes the WCF shape but not the protobuf one.
    /// </summary>
    [DataContract]
    [ProtoBuf.ProtoContract]
    public class CfspDeclarationListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// Has no serializer attribute and only a getter, so it is never sent and each side
        /// recomputes it. DeclarationID is a non-nullable Guid, so a row whose ID was never set
        /// reports Guid.Empty here.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return DeclarationID; }
        }


        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public System.Nullable<System.DateTime> AcceptanceTime { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public string BadgeCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(30)]
        public string BadgeLocation { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(40)]
        public string BorderTransportModeCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(50)]
        public string BorderTransportModeDescription { get; set; }

        /// <summary>
        /// Consignee and consignor each carry the same eight members: name, short code, Tid,
        /// street, city, post code, country code and country name. Premises repeats the address
        /// fields without a Tid. Declarant and authorised trader carry only name, short code and
        /// Tid. A change to one party group usually needs matching members in the others.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(60)]
        public string ConsigneeCity { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(70)]
        public string ConsigneeCountryCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(80)]
        public string ConsigneeCountryName { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(90)]
        public string ConsigneeName { get; set; }


        [DataMember]
        [ProtoBuf.ProtoMember(100)]
        public string ConsigneePostCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(110)]
        public string ConsigneeShortCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(120)]
        public string ConsigneeStreet { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(130)]
        public string ConsigneeTid { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(140)]
        public string ConsignorCity { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(150)]
        public string ConsignorCountryCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(160)]
        public string ConsignorCountryName { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(170)]
        public string ConsignorName { get; set; }


        [DataMember]
        [ProtoBuf.ProtoMember(180)]
        public string ConsignorPostCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(190)]
        public string ConsignorShortCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(200)]
        public string ConsignorStreet { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(210)]
        public string ConsignorTid { get; set; }

        /// <summary>
        /// CreatedOn is a non-nullable DateTime, unlike ModifiedOn, so an unset value arrives as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(220)]
        public System.DateTime CreatedOn { get; set; }

        /// <summary>
        /// The revenue amounts are nullable decimals, so null stays distinct from a figure of zero.
        /// CustomsDutyPayable, VatPayable, OtherRevenue and RevenuePayable have paid counterparts
        /// further down (DutyPaid, VatPaid, OtherRevenuePaid, RevenuePaid). Nothing in this class
        /// computes or checks any of these amounts against the others.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(230)]
        public System.Nullable<decimal> CustomsDutyPayable { get; set; }


        [DataMember]
        [ProtoBuf.ProtoMember(240)]
        public string DeclarantName { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(250)]
        public string DeclarantShortCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(260)]
        public string DeclarantTid { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(270)]
        public System.Guid DeclarationID { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(280)]
        public string DeclarationStatusDescription { get; set; }

        /// <summary>
        /// Lookups come as groups: DeclarationStatusID with its description, DeclarationTypeID with
        /// its code and name, EntryRouteID with EntryRoute and its description, and IcsCodeID with
        /// IcsCode and IcsDescription. The IDs are nullable, so a row can carry text without an ID.
        /// Nothing here keeps the ID and its text in step.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(290)]
        public System.Nullable<System.Guid> DeclarationStatusID { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(300)]
        public System.Nullable<System.DateTime> DeclarationStatusModifiedTime { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(310)]
        public string DeclarationTypeCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(320)]
        public System.Nullable<System.Guid> DeclarationTypeID { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(330)]
        public string DeclarationTypeName { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(340)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(350)]
        public string DeclartionUcrPartNumber { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(360)]
        public Nullable<decimal> DeferedRevenue { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(370)]
        public string DefermentNumber { get; set; }


        [DataMember]
        [ProtoBuf.ProtoMember(380)]
        public string DefermentPrefix { get; set; }

        /// <summary>
        /// Dispatch and transport country each pair a nullable country ID with a name and an ISO
        /// code. The border transport mode is split between TransportModeAtBorderID (tag 900) and
        /// the code and description members at tags 40 and 50.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(390)]
        public System.Nullable<System.Guid> DispatchCountryID { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(400)]
        public string DispatchCountryName { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(410)]
        public string DispatchIsoCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(420)]
        public System.Nullable<System.DateTime> EntryAcceptanceTime { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(430)]
        public string EntryNumber { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(440)]
        public string EntryEpuNumber { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(450)]
        public string EntryRoute { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(460)]
        public string EntryRouteDescription { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(470)]
        public System.Nullable<System.Guid> EntryRouteID { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(480)]
        public string EntryVersionNumber { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(490)]
        public System.Nullable<System.DateTime> Finalised { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(500)]
        public string GoodsLocationCountryCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(510)]
        public string GoodsLocationPortCode { get; set; }

        /// <summary>
        /// GoodsLocationShedID is nullable, while ShedCode, ShedLocation and ShedName are separate
        /// strings further down, so a row can carry shed text with no ID.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(520)]
        public Nullable<Guid> GoodsLocationShedID { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(530)]
        public string IcsCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(540)]
        public System.Nullable<System.Guid> IcsCodeID { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(550)]
        public string IcsDescription { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(560)]
        public System.Nullable<decimal> ImmediateRevenue { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(570)]
        public string InlandTransportModeCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(580)]
        public string InlandTransportModeDescription { get; set; }

        /// <summary>
        /// A plain bool, so a row from a sender that omits it reads as not deleted.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(590)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// ItemCount and TotalPackages are nullable, so an unknown count is null rather than 0.
        /// SupplementaryDeclarationCount at the end is a plain int and reads 0 when absent.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(600)]
        public Nullable<int> ItemCount { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(610)]
        public string JobReference { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(620)]
        public string MasterUcr { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(630)]
        public System.Nullable<System.DateTime> ModifiedOn { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(640)]
        public string Mrn { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(650)]
        public System.Nullable<decimal> OtherRevenue { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(660)]
        public string PremisesCity { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(670)]
        public string PremisesCountryCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(680)]
        public string PremisesCountryName { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(690)]
        public string PremisesName { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(700)]
        public string PremisesPostCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(710)]
        public string PremisesShortCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(720)]
        public string PremisesStreet { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(730)]
        public string RepresentationDescription { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(740)]
        public string RepresentationValue { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(750)]
        public Nullable<decimal> RevenuePayable { get; set; }

        /// <summary>
        /// A non-nullable Guid, so a row with no value here holds Guid.Empty rather than null.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(760)]
        public Guid SadHeaderID { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(770)]
        public string ShedCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(780)]
        public string ShedLocation { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(790)]
        public string ShedName { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(800)]
        public string SoeCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(810)]
        public string SoeDescription { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(820)]
        public Guid? StatusOfExportEntryID { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(830)]
        public string StatusSummary { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(840)]
        public Nullable<int> TotalPackages { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(850)]
        public string TraderReference { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(860)]
        public System.Nullable<System.Guid> TransportCountryID { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(870)]
        public string TransportCountryName { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(880)]
        public string TransportIdentification { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(890)]
        public string TransportIsoCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(900)]
        public Nullable<Guid> TransportModeAtBorderID { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(910)]
        public Nullable<decimal> VatPayable { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(920)]
        public String CreatedBy { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(930)]
        public String ModifiedBy { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(940)]
        public Nullable<decimal> DutyPaid { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(950)]
        public Nullable<decimal> VatPaid { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(960)]
        public Nullable<decimal> OtherRevenuePaid { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(970)]
        public Nullable<decimal> RevenuePaid { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(980)]
        public string AuthorisedTraderName { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(990)]
        public string AuthorisedTraderShortCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(1000)]
        public string AuthorisedTraderTid { get; set; }
		
        /// <summary>
        /// The highest tag in use is 1010. A new member needs a tag not already taken, such as 1020
        /// or an unused gap value. Giving a new property a tag an older property once used would
        /// read old data into the wrong property.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(1010)]
        public int SupplementaryDeclarationCount { get; set; }
    }
}
