/*
 * Converts transitional row records read from the data provider into the DTOs returned by the CDS
 * worksheet service. The single entry point builds the outer DTO from the record's reference and
 * item number, then calls one of two private extension overloads for each nested part. The
 * overload is chosen by the receiver's type. The worksheet row overload needs the domain entities
 * provider: each nested child record is first turned into a domain entity and then passed to a
 * shared DTO mapper. The transitional row overload only copies identifiers and numbers, so it
 * takes no provider.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService
{
    using System.Linq;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using Common.Domain.Entities.CdsWorksheet;
    using Common.Domain.Factories;
    using CYRETIX.Sequoia.CdsWorksheetService.Model;

    /// <summary>
    /// Internal class used to map DataProvider Contracts Models to CDS Worksheet Service Dtos
    /// </summary>
    internal static class TransitionalRowInformationMapper
    {
        #region Public Methods

        /// <summary>
        /// Converts <see cref="ITransitionalRowDeclarationData"/> to <see cref="TransitionalRowInformationDto"/>.
        /// </summary>
        /// <param name="transitionalDataRow">
        /// Transitional row declaration data.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// Domain entities provider.
        /// </param>
        /// <returns>
        /// Newly created <see cref="TransitionalRowInformationDto"/>.
        /// </returns>
        internal static TransitionalRowInformationDto MapToDto(this ITransitionalRowDeclarationData transitionalDataRow, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // WorksheetRow and TransitionalRow must be non-null: each is passed as the receiver of
            // a private overload that reads its properties straight away, which would throw a
            // NullReferenceException. The provider is passed only to the worksheet row overload,
            // because the transitional row has no child entities to convert.
            return new TransitionalRowInformationDto
            {
                WorksheetReference = transitionalDataRow.WorksheetReference,
                ItemNumber = transitionalDataRow.DeclarationItemNumber,
                WorksheetRow = transitionalDataRow.WorksheetRow.MapToDto(domainEntitiesProvider),
                TransitionalRow = transitionalDataRow.TransitionalRow.MapToDto()
            };
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Converts <see cref="ICdsWorksheetRowData"/> to <see cref="CdsWorksheetRowDto"/>.
        /// </summary>
        /// <param name="rowData">
        /// CDS worksheet row data.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// Domain entities provider.
        /// </param>
        /// <returns>
        /// Newly created <see cref="CdsWorksheetRowDto"/>.
        /// </returns>
        private static CdsWorksheetRowDto MapToDto(this ICdsWorksheetRowData rowData, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var dto = new CdsWorksheetRowDto
            {
                WorksheetRowId = rowData.WorksheetRowId,
                WorksheetHeader = EntityIdentifierDtoMapper.ToDto(domainEntitiesProvider.MakeEntityIdentifier<ICdsWorksheetHeader>(rowData.WorksheetHeaderId)),
                IsUsed = rowData.IsUsed,
                LineNumber = rowData.LineNumber,
                OrderNumber = rowData.OrderNumber,
                ProductCode = rowData.ProductCode,
                Sku = rowData.Sku,
                SerialNumber = rowData.SerialNumber,
                PurchaseOrder = rowData.PurchaseOrder,
                InvoiceNumber = rowData.InvoiceNumber,
                CommodityCode = rowData.CommodityCode,
                CommodityAdditionalCodes = rowData.CommodityAdditionalCodes?.Select(commodityAdditionalCode => CdsCommodityAdditionalCodeDtoMapper.ToDto(commodityAdditionalCode.ToDomain(domainEntitiesProvider))).ToList(),
                ProcedureCode = rowData.ProcedureCode,
                AdditionalProcedureCodes = rowData.AdditionalProcedureCodes?.Select(additionalProcedureCode => additionalProcedureCode == null ? null : CdsProcedureCodeDtoMapper.ToDto(additionalProcedureCode.ToDomain(domainEntitiesProvider))).ToList(),
                GoodsDescription = rowData.GoodsDescription,
                CusCode = rowData.CusCode,
                OriginCountry = rowData.OriginCountry,
                CountryPreferentialOrigin = rowData.CountryPreferentialOrigin,
                Preference = rowData.Preference,
                Quota = rowData.Quota,
                Quantity = rowData.Quantity,
                Currency = rowData.Currency,
                UnitPrice = rowData.UnitPrice,
                TotalValue = rowData.TotalValue,
                StatisticalValue = rowData.StatisticalValue,
                NetMass = rowData.NetMass,
                GrossMass = rowData.GrossMass,
                ValuationMethod = rowData.ValuationMethod,
                ValuationIndicators = rowData.ValuationIndicators,
                DestinationCountry = rowData.DestinationCountry,
                DispatchCountry = rowData.DispatchCountry,
                NatureOfTransaction = rowData.NatureOfTransaction,
                Exporter = rowData.Exporter == null ? null : CdsDeclarationPartyDtoMapper.ToDto(rowData.Exporter.ToDomain(domainEntitiesProvider)),
                Seller = rowData.Seller == null ? null : CdsDeclarationPartyDtoMapper.ToDto(rowData.Seller.ToDomain(domainEntitiesProvider)),
                Buyer = rowData.Buyer == null ? null : CdsDeclarationPartyDtoMapper.ToDto(rowData.Buyer.ToDomain(domainEntitiesProvider)),
                Taxlines = rowData.Taxlines?.Select(taxLine => CdsTaxlineDtoMapper.ToDto(taxLine.ToDomain(domainEntitiesProvider))).ToList(),
                Packages = rowData.Packages?.Select(package => CdsPackageDtoMapper.ToDto(package.ToDomain(domainEntitiesProvider))).ToList(),
                PreviousDocuments = rowData.PreviousDocuments?.Select(previousDocument => CdsPreviousDocumentDtoMapper.ToDto(previousDocument.ToDomain(domainEntitiesProvider))).ToList(),
                DocumentCertificateAuthorisationReferences = rowData.DocumentCertificateAuthorisationReferences?.Select(document => CdsDocumentCertificateAuthorisationReferenceDtoMapper.ToDto(document.ToDomain(domainEntitiesProvider))).ToList(),
                AdditionsAndDeductions = rowData.AdditionsAndDeductions?.Select(addition => CdsAdditionsDeductionsDtoMapper.ToDto(addition.ToDomain(domainEntitiesProvider))).ToList(),
                AdditionalInformation = rowData.AdditionalInformation?.Select(info => CdsAdditionalInformationDtoMapper.ToDto(info.ToDomain(domainEntitiesProvider))).ToList(),
                CustomerDefinedInformation = rowData.CustomerDefinedInformation?.Select(customerInfo => CdsCustomerDefinedInformationDtoMapper.ToDto(customerInfo.ToDomain(domainEntitiesProvider))).ToList(),
                FiscalReferences = rowData.FiscalReferences?.Select(fiscalRef => CdsFiscalReferenceDtoMapper.ToDto(fiscalRef.ToDomain(domainEntitiesProvider))).ToList(),
                SupplyChainActors = rowData.SupplyChainActors?.Select(supChnAct => CdsSupplyChainActorDtoMapper.ToDto(supChnAct.ToDomain(domainEntitiesProvider))).ToList(),
                Containers = rowData.Containers?.Select(contr => CdsContainerDtoMapper.ToDto(contr.ToDomain(domainEntitiesProvider))).ToList()
            };

            // Every list on the returned DTO is a new List created by ToList. Adding to or
            // removing from it does not change rowData's collections.
            return dto;
        }

        /// <summary>
        /// Converts <see cref="IWorksheetTransitionalRowData"/> to <see cref="TransitionalRowDto"/>.
        /// </summary>
        /// <param name="transitionalRowData">
        /// Worksheet transitional row data.
        /// </param>
        /// <returns>
        /// Newly created <see cref="TransitionalRowDto"/>.
        /// </returns>
        private static TransitionalRowDto MapToDto(this IWorksheetTransitionalRowData transitionalRowData)
        {
            // Values are copied one to one, with some renames: TransitionalRowId becomes
            // WorksheetTransitionalRowId, and the mass and statistical values keep their Item
            // prefix. This WorksheetRowId is mapped separately from the one on the worksheet row
            // DTO, and the two are never compared. The values are not recalculated, so quantity
            // times unit price is not checked against TotalValue.
            return new TransitionalRowDto
            {
                WorksheetTransitionalRowId = transitionalRowData.TransitionalRowId,
                WorksheetRowId = transitionalRowData.WorksheetRowId,
                CdsDeclarationItemId = transitionalRowData.CdsDeclarationItemId,
                ItemGrossMass = transitionalRowData.ItemGrossMass,
                ItemNetMass = transitionalRowData.ItemNetMass,
                Quantity = transitionalRowData.Quantity,
                UnitPrice = transitionalRowData.UnitPrice,
                TotalValue = transitionalRowData.TotalValue,
                ItemStatisticalValue = transitionalRowData.ItemStatisticalValue
            };
        }

        #endregion
    }
}
