/*
 * Declares plain data holders that implement the data provider contract interfaces: CDS
 * declaration summaries, paged query and find results, unassigned safety and security summaries,
 * and detailed declaration search rows. Each class holds only auto-properties with no logic, so
 * every value is whatever the code that fills it sets. The paged wrappers pair a result list with
 * an IsLastPage flag.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;
using Omu.ValueInjecter;
using AutoMapper;
using Sql = PetaPoco.Sql;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsDeclarationImplementation;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    public partial class DataProvider : ICdsDeclarationDataProvider
    {
    }

    /// <summary>
    /// A single declaration summary. CreatedOn is non-nullable and reads DateTime.MinValue if never
    /// set, while ModifiedOn stays null until a value is assigned.
    /// </summary>
    public class CdsDeclarationSummaryData : ICdsDeclarationSummaryData
    {
        public Guid CdsDeclarationId { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }

    /// <summary>
    /// One page of summaries. Nothing here computes IsLastPage, and Results is null until a list is
    /// assigned.
    /// </summary>
    public class QueryCdsDeclarationSummaryData : IQueryCdsDeclarationSummaryData
    {
        public bool IsLastPage { get; set; }
        public IList<ICdsDeclarationSummaryData> Results { get; set; }
    }

    /// <summary>
    /// Summary row for a safety and security declaration, where the party fields hold names as
    /// plain strings and CreationDate is non-nullable.
    /// </summary>
    public class UnassignedSafetyAndSecurityDeclarationSummaryData : IUnassignedSafetyAndSecurityDeclarationSummaryData
    {
        public Guid SafetyAndSecurityDeclarationId { get; set; }
        public string Consignor { get; set; }
        public string Consignee { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string TraderReference { get; set; }
        public DateTime CreationDate { get; set; }
        public string DeclarationStatus { get; set; }

    }

    /// <summary>
    /// One page of find results, and RecordsMatchingFindRequest starts out null just like the other
    /// result lists.
    /// </summary>
    public class FindCdsOleDeclarationData : IFindCdsOleDeclarationData
    {
        public bool IsLastPage { get; set; }
        public IList<IGetFindCdsOleDeclarationData> RecordsMatchingFindRequest { get; set; }
    }

    /// <summary>
    /// The two Guid ids read Guid.Empty when unset, while both dates are nullable and read null.
    /// </summary>
    public class GetFindCdsOleDeclarationData : IGetFindCdsOleDeclarationData
    {
        public string UniqueConsignmentReference { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string ImportClearanceStatus { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string JobReference { get; set; }
        public string DeclarationStatus { get; set; }
        public Guid CdsOfflineExportDeclarationId { get; set; }
        public Guid JobHeaderId { get; set; }
    }

    /// <summary>
    /// One page of search rows with a caller-set last-page flag.
    /// </summary>
    public class FindDeclarationsData : IFindDeclarationsData
    {
        public bool IsLastPage { get; set; }
        public IList<ICdsDeclarationSearchData> RecordsMatchingFindRequest { get; set; }
    }

    /// <summary>
    /// A flat search row covering parties, references, status and money totals for one declaration.
    /// </summary>
    public class CdsDeclarationSearchData : ICdsDeclarationSearchData
    {
        public Guid CdsDeclarationId { get; set; }
        public string DeclarationType { get; set; }
        public string DeclarationUcr { get; set; }
        public string BadgeCode { get; set; }
        public string ConsigneeName { get; set; }
        public string ConsignorName { get; set; }
        public string ImporterName { get; set; }
        public string ExporterName { get; set; }
        public string SellerName { get; set; }
        public string BuyerName { get; set; }
        public string RepresentativeName { get; set; }
        public string JobReference { get; set; }
        public string TraderReference { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string SplitReferenceNumber { get; set; }
        public string EntryNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public DateTime? EntryAcceptanceTime { get; set; }
        public DateTime? TaxPointDate { get; set; }
        public string Route { get; set; }
        public string StatusOfExportEntry { get; set; }
        /// <summary>
        /// The money fields are nullable, so an amount that was never set stays distinct from zero.
        /// </summary>
        public decimal? TotalDuty { get; set; }
        public decimal? DutyPaid { get; set; }
        public decimal? TotalVat { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? TotalOther { get; set; }
        public decimal? OtherPaid { get; set; }
        public decimal? TotalRevenue { get; set; }
        public decimal? TotalPaid { get; set; }
        public string CustomsStatus { get; set; }
        public string MasterUcr { get; set; }
        public string WarehouseId { get; set; }
        public string AirportOfLoading { get; set; }
        public string GoodsLocation { get; set; }
        public string Representation { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string BorderTransportMode { get; set; }
        public string LocalReferenceNumber { get; set; }
        /// <summary>
        /// TestDeclaration reads false unless set, and NumberOfItems is null when no count was
        /// given.
        /// </summary>
        public bool TestDeclaration { get; set; }
        public int? NumberOfItems { get; set; }
    }
}
