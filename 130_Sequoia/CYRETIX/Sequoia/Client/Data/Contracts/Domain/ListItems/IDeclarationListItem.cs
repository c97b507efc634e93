/*
 * Declares one customs declaration row as read-write properties over IRecordIdentifier. It covers
 * the consignor, consignee, declarant and premises with names, addresses, short codes and TIDs,
 * plus transport, entry, goods location, status and revenue data. ICfspDeclarationListItem extends
 * it with authorised trader fields and a supplementary declaration count. Any member added or
 * changed here therefore also becomes part of what every CFSP declaration row must provide.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's Declaration list, as the list service returns it.
    /// </summary>
    public interface IDeclarationListItem : IRecordIdentifier
    {
        DateTime? AcceptanceTime { get; set; }

        string BadgeCode { get; set; }

        string BadgeLocation { get; set; }

        string BorderTransportModeCode { get; set; }

        string BorderTransportModeDescription { get; set; }

        string ConsigneeCity { get; set; }

        string ConsigneeCountryCode { get; set; }

        string ConsigneeCountryName { get; set; }

        /// <summary>
        /// Each party is flattened into its own prefixed properties rather than a nested object, so
        /// every part is read or bound by its own member name.
        /// </summary>
        string ConsigneeName { get; set; }

        string ConsigneePostCode { get; set; }

        string ConsigneeShortCode { get; set; }

        string ConsigneeStreet { get; set; }

        string ConsigneeTid { get; set; }

        string ConsignorCity { get; set; }

        string ConsignorCountryCode { get; set; }

        string ConsignorCountryName { get; set; }

        string ConsignorName { get; set; }

        string ConsignorPostCode { get; set; }

        string ConsignorShortCode { get; set; }

        string ConsignorStreet { get; set; }

        string ConsignorTid { get; set; }

        DateTime CreatedOn { get; set; }

        decimal? CustomsDutyPayable { get; set; }

        string DeclarantName { get; set; }

        string DeclarantShortCode { get; set; }

        string DeclarantTid { get; set; }

        /// <summary>
        /// DeclarationID and SadHeaderID are plain Guid and read Guid.Empty when unset, while the
        /// type, status, route and country keys are nullable.
        /// </summary>
        Guid DeclarationID { get; set; }

        string DeclarationStatusDescription { get; set; }

        Guid? DeclarationStatusID { get; set; }

        DateTime? DeclarationStatusModifiedTime { get; set; }

        string DeclarationTypeCode { get; set; }

        Guid? DeclarationTypeID { get; set; }

        string DeclarationTypeName { get; set; }

        string DeclarationUcr { get; set; }

        string DeclartionUcrPartNumber { get; set; }

        decimal? DeferedRevenue { get; set; }

        string DefermentNumber { get; set; }

        string DefermentPrefix { get; set; }

        Guid? DispatchCountryID { get; set; }

        string DispatchCountryName { get; set; }

        string DispatchIsoCode { get; set; }

        DateTime? EntryAcceptanceTime { get; set; }

        string EntryNumber { get; set; }

        string EntryEpuNumber { get; set; }

        string EntryRoute { get; set; }

        string EntryRouteDescription { get; set; }

        Guid? EntryRouteID { get; set; }

        string EntryVersionNumber { get; set; }

        DateTime? Finalised { get; set; }

        string GoodsLocationCountryCode { get; set; }

        string GoodsLocationPortCode { get; set; }

        Guid? GoodsLocationShedID { get; set; }

        string IcsCode { get; set; }

        Guid? IcsCodeID { get; set; }

        string IcsDescription { get; set; }

        /// <summary>
        /// Revenue amounts are decimal?, so null means no figure was supplied and stays distinct
        /// from a real zero. Totals must handle nulls: with C#'s lifted + operator, 10.50m plus
        /// null gives null, not 10.50.
        /// </summary>
        decimal? ImmediateRevenue { get; set; }

        string InlandTransportModeCode { get; set; }

        string InlandTransportModeDescription { get; set; }

        bool IsDeleted { get; set; }

        int? ItemCount { get; set; }

        string JobReference { get; set; }

        string MasterUcr { get; set; }

        DateTime? ModifiedOn { get; set; }

        string Mrn { get; set; }

        decimal? OtherRevenue { get; set; }

        string PremisesCity { get; set; }

        string PremisesCountryCode { get; set; }

        string PremisesCountryName { get; set; }

        string PremisesName { get; set; }

        string PremisesPostCode { get; set; }

        string PremisesShortCode { get; set; }

        string PremisesStreet { get; set; }

        string RepresentationDescription { get; set; }

        string RepresentationValue { get; set; }

        /// <summary>
        /// The payable amounts (RevenuePayable, VatPayable, CustomsDutyPayable) are separate fields
        /// from the paid ones below (RevenuePaid, VatPaid, DutyPaid). The outstanding difference is
        /// not stored and has to be computed by the reader.
        /// </summary>
        decimal? RevenuePayable { get; set; }

        Guid SadHeaderID { get; set; }

        string ShedCode { get; set; }

        string ShedLocation { get; set; }

        string ShedName { get; set; }

        string SoeCode { get; set; }

        string SoeDescription { get; set; }

        Guid? StatusOfExportEntryID { get; set; }

        string StatusSummary { get; set; }

        /// <summary>
        /// ItemCount and TotalPackages are nullable ints, so an unknown count is null rather than
        /// 0.
        /// </summary>
        int? TotalPackages { get; set; }

        string TraderReference { get; set; }

        Guid? TransportCountryID { get; set; }

        string TransportCountryName { get; set; }

        string TransportIdentification { get; set; }

        string TransportIsoCode { get; set; }

        Guid? TransportModeAtBorderID { get; set; }

        decimal? VatPayable { get; set; }

        string CreatedBy { get; set; }

        string ModifiedBy { get; set; }

        decimal? DutyPaid { get; set; }

        decimal? OtherRevenuePaid { get; set; }

        decimal? RevenuePaid { get; set; }

        decimal? VatPaid { get; set; }
    }
}
