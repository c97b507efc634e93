/*
 * Holds one declaration row as a flat set of settable properties. Party blocks for consignee,
 * consignor, declarant, premises and authorised trader are each flattened into name, code, TID
 * and, for most blocks, address strings, alongside route, transport, goods-location and revenue
 * figures. PrimaryKey reads DeclarationID so that code working through ICfspDeclarationListItem
 * gets the row's identity without knowing which property carries it. There is no logic beyond
 * that, so related values such as an ID and its description are only as consistent as the code
 * that fills them. Its property set overlaps DeclarationListItem's, but the two classes share no
 * base type here.
 */
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using System;

namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    public class CfspDeclarationListItem : ICfspDeclarationListItem
    {
        /// <summary>
        /// Derived on each read from DeclarationID and not from SadHeaderID, so two rows with the
        /// same SadHeaderID still have distinct keys if their DeclarationID values differ.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return DeclarationID;
            }
        }
        /// <summary>
        /// AcceptanceTime, EntryAcceptanceTime and DeclarationStatusModifiedTime are independent
        /// nullable times, and none is derived from another.
        /// </summary>
        public DateTime? AcceptanceTime
        {
            get;
            set;
        }
        public string BadgeCode
        {
            get;
            set;
        }
        public string BadgeLocation
        {
            get;
            set;
        }
        /// <summary>
        /// Each code and description pair, such as this one and InlandTransportModeCode with its
        /// description, is stored as two strings with no lookup between them.
        /// </summary>
        public string BorderTransportModeCode
        {
            get;
            set;
        }
        public string BorderTransportModeDescription
        {
            get;
            set;
        }
        /// <summary>
        /// The consignee address fields are plain strings, and the country appears both as a code
        /// and as a name with nothing checking that they match; the consignor and premises blocks
        /// follow the same pattern.
        /// </summary>
        public string ConsigneeCity
        {
            get;
            set;
        }
        public string ConsigneeCountryCode
        {
            get;
            set;
        }
        public string ConsigneeCountryName
        {
            get;
            set;
        }
        public string ConsigneeName
        {
            get;
            set;
        }
        public string ConsigneePostCode
        {
            get;
            set;
        }
        public string ConsigneeShortCode
        {
            get;
            set;
        }
        public string ConsigneeStreet
        {
            get;
            set;
        }
        public string ConsigneeTid
        {
            get;
            set;
        }
        public string ConsignorCity
        {
            get;
            set;
        }
        public string ConsignorCountryCode
        {
            get;
            set;
        }
        public string ConsignorCountryName
        {
            get;
            set;
        }
        public string ConsignorName
        {
            get;
            set;
        }
        public string ConsignorPostCode
        {
            get;
            set;
        }
        public string ConsignorShortCode
        {
            get;
            set;
        }
        public string ConsignorStreet
        {
            get;
            set;
        }
        public string ConsignorTid
        {
            get;
            set;
        }
        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue until assigned, while ModifiedOn stays null.
        /// </summary>
        public DateTime CreatedOn
        {
            get;
            set;
        }
        /// <summary>
        /// Revenue amounts are nullable decimals, so an amount that was never supplied stays null
        /// rather than reading as 0. CustomsDutyPayable, DeferedRevenue, ImmediateRevenue,
        /// OtherRevenue, RevenuePayable and VatPayable are each set independently, and no property
        /// totals them.
        /// </summary>
        public decimal? CustomsDutyPayable
        {
            get;
            set;
        }
        public string DeclarantName
        {
            get;
            set;
        }
        public string DeclarantShortCode
        {
            get;
            set;
        }
        public string DeclarantTid
        {
            get;
            set;
        }
        /// <summary>
        /// The non-nullable ID that PrimaryKey returns.
        /// </summary>
        public Guid DeclarationID
        {
            get;
            set;
        }
        public string DeclarationStatusDescription
        {
            get;
            set;
        }
        public Guid? DeclarationStatusID
        {
            get;
            set;
        }
        public DateTime? DeclarationStatusModifiedTime
        {
            get;
            set;
        }
        /// <summary>
        /// DeclarationTypeCode, DeclarationTypeID and DeclarationTypeName are three separate
        /// properties describing the type, and setting the ID does not fill in the code or the
        /// name.
        /// </summary>
        public string DeclarationTypeCode
        {
            get;
            set;
        }
        public Guid? DeclarationTypeID
        {
            get;
            set;
        }
        public string DeclarationTypeName
        {
            get;
            set;
        }
        public string DeclarationUcr
        {
            get;
            set;
        }
        public string DeclartionUcrPartNumber
        {
            get;
            set;
        }
        public decimal? DeferedRevenue
        {
            get;
            set;
        }
        /// <summary>
        /// DefermentPrefix and DefermentNumber are separate strings, and nothing here joins them.
        /// </summary>
        public string DefermentNumber
        {
            get;
            set;
        }
        public string DefermentPrefix
        {
            get;
            set;
        }
        /// <summary>
        /// The dispatch country is held as an optional ID plus a name and an ISO code, and each is
        /// set independently.
        /// </summary>
        public Guid? DispatchCountryID
        {
            get;
            set;
        }
        public string DispatchCountryName
        {
            get;
            set;
        }
        public string DispatchIsoCode
        {
            get;
            set;
        }
        public DateTime? EntryAcceptanceTime
        {
            get;
            set;
        }
        public string EntryNumber
        {
            get;
            set;
        }
        public string EntryEpuNumber
        {
            get;
            set;
        }
        public string EntryRoute
        {
            get;
            set;
        }
        public string EntryRouteDescription
        {
            get;
            set;
        }
        /// <summary>
        /// EntryRouteID is nullable, while EntryRoute and EntryRouteDescription carry the code and
        /// text separately from it.
        /// </summary>
        public Guid? EntryRouteID
        {
            get;
            set;
        }
        public string EntryVersionNumber
        {
            get;
            set;
        }
        public DateTime? Finalised
        {
            get;
            set;
        }
        public string GoodsLocationCountryCode
        {
            get;
            set;
        }
        public string GoodsLocationPortCode
        {
            get;
            set;
        }
        /// <summary>
        /// This is the only ID in the goods-location group, and the ShedCode, ShedLocation and
        /// ShedName properties further down are stored separately from it.
        /// </summary>
        public Guid? GoodsLocationShedID
        {
            get;
            set;
        }
        public string IcsCode
        {
            get;
            set;
        }
        public Guid? IcsCodeID
        {
            get;
            set;
        }
        public string IcsDescription
        {
            get;
            set;
        }
        public decimal? ImmediateRevenue
        {
            get;
            set;
        }
        public string InlandTransportModeCode
        {
            get;
            set;
        }
        public string InlandTransportModeDescription
        {
            get;
            set;
        }
        /// <summary>
        /// A stored flag only; this class does not exclude rows where it is true.
        /// </summary>
        public bool IsDeleted
        {
            get;
            set;
        }
        /// <summary>
        /// ItemCount and TotalPackages are nullable ints, so null stays distinct from 0.
        /// </summary>
        public int? ItemCount
        {
            get;
            set;
        }
        public string JobReference
        {
            get;
            set;
        }
        public string MasterUcr
        {
            get;
            set;
        }
        public DateTime? ModifiedOn
        {
            get;
            set;
        }
        public string Mrn
        {
            get;
            set;
        }
        public decimal? OtherRevenue
        {
            get;
            set;
        }
        public string PremisesCity
        {
            get;
            set;
        }
        public string PremisesCountryCode
        {
            get;
            set;
        }
        public string PremisesCountryName
        {
            get;
            set;
        }
        public string PremisesName
        {
            get;
            set;
        }
        public string PremisesPostCode
        {
            get;
            set;
        }
        public string PremisesShortCode
        {
            get;
            set;
        }
        public string PremisesStreet
        {
            get;
            set;
        }
        public string RepresentationDescription
        {
            get;
            set;
        }
        public string RepresentationValue
        {
            get;
            set;
        }
        public decimal? RevenuePayable
        {
            get;
            set;
        }
        /// <summary>
        /// A second non-nullable Guid kept alongside DeclarationID; nothing in this class relates
        /// the two.
        /// </summary>
        public Guid SadHeaderID
        {
            get;
            set;
        }
        public string ShedCode
        {
            get;
            set;
        }
        public string ShedLocation
        {
            get;
            set;
        }
        public string ShedName
        {
            get;
            set;
        }
        public string SoeCode
        {
            get;
            set;
        }
        public string SoeDescription
        {
            get;
            set;
        }
        public Guid? StatusOfExportEntryID
        {
            get;
            set;
        }
        public string StatusSummary
        {
            get;
            set;
        }
        public int? TotalPackages
        {
            get;
            set;
        }
        public string TraderReference
        {
            get;
            set;
        }
        public Guid? TransportCountryID
        {
            get;
            set;
        }
        public string TransportCountryName
        {
            get;
            set;
        }
        public string TransportIdentification
        {
            get;
            set;
        }
        public string TransportIsoCode
        {
            get;
            set;
        }
        public Guid? TransportModeAtBorderID
        {
            get;
            set;
        }
        public decimal? VatPayable
        {
            get;
            set;
        }
        /// <summary>
        /// CreatedBy and ModifiedBy are free-text strings, unlike CreatedOn and ModifiedOn, which
        /// are dates.
        /// </summary>
        public string CreatedBy
        {
            get;
            set;
        }
        public string ModifiedBy
        {
            get;
            set;
        }
        /// <summary>
        /// These paid amounts sit beside CustomsDutyPayable, OtherRevenue, RevenuePayable and
        /// VatPayable above, but no property subtracts one from the other, so no balance is
        /// available from this class.
        /// </summary>
        public decimal? DutyPaid
        {
            get;
            set;
        }
        public decimal? OtherRevenuePaid
        {
            get;
            set;
        }
        public decimal? RevenuePaid
        {
            get;
            set;
        }
        public decimal? VatPaid
        {
            get;
            set;
        }
        /// <summary>
        /// The authorised trader block has the same name, short code and TID shape as the other
        /// party blocks but no address fields; DeclarationListItem has neither this block nor
        /// SupplementaryDeclarationCount.
        /// </summary>
        public string AuthorisedTraderName
        {
            get;
            set;
        }
        public string AuthorisedTraderShortCode
        {
            get;
            set;
        }
        public string AuthorisedTraderTid
        {
            get;
            set;
        }
        /// <summary>
        /// Non-nullable, so it reads 0 until set and cannot express an unknown count, unlike
        /// ItemCount and TotalPackages.
        /// </summary>
        public int SupplementaryDeclarationCount
        {
            get;
            set;
        }
    }
}
