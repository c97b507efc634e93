/*
 * Builds worksheet report rows by joining one worksheet with its transitional data and the
 * declarations that data points to. MapToWorksheetReportDataRow loads the worksheet and its
 * transitional rows, then fetches the referenced declaration headers and items in two batch calls.
 * MapRow turns each worksheet row into one report row per matching transitional row, or into a
 * single row when none match. The declaration mapping methods copy in header, charge and item
 * figures, resolving ids to codes through the lookup service. CleanUpData then orders the rows
 * and, per consignment reference, blanks amounts that repeat so each is shown once.
 */
namespace CYRETIX.Sequoia.WorksheetService.Mapping
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
    using CYRETIX.Sequoia.WorksheetService.Proxies;
    using Omu.ValueInjecter;

    public class MapWorksheetDataToReportData
    {
        /// <summary>
        /// One logger shared by all instances, named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IWorksheetDataProvider m_WorksheetDataProvider;
        private readonly IDeclarationServiceProxy m_DeclarationServiceProxy;
        /// <summary>
        /// Resolves ids for declaration types, currencies, countries, tax types and other values to
        /// the codes written into the report; each lookup is a separate service call.
        /// </summary>
        private readonly ISequoiaEntityLookupServerService m_LookupServiceProxy;

        /// <summary>
        /// Dependencies are stored as given and none is checked for null here, so a missing one
        /// fails only when it is first used.
        /// </summary>
        public MapWorksheetDataToReportData(IWorksheetDataProvider worksheetDataProvider, IDeclarationServiceProxy declarationServiceProxy, ISequoiaEntityLookupServerService lookupServiceProxy)
        {
            m_WorksheetDataProvider = worksheetDataProvider;
            m_DeclarationServiceProxy = declarationServiceProxy;
            m_LookupServiceProxy = lookupServiceProxy;
        }

        /// <summary>
        /// Returns the report rows for one worksheet reference. All declaration data is fetched up
        /// front, so MapRow can find each header and item in memory for each transitional row.
        /// </summary>
        public List<WorksheetReportDataDto> MapToWorksheetReportDataRow(string worksheetReference)
        {
            var worksheetHeader = m_WorksheetDataProvider.GetWorksheet(worksheetReference, new List<string>());
            if (worksheetHeader == null)
            {
                Logger.Debug(l => l.Message("Worksheet with reference [{0}] does not exist", worksheetReference));
                // Thrown as FaultException<WorksheetNotFoundFault>, so the caller receives a typed
                // fault that carries the reference instead of a general service error.
                throw new FaultException<WorksheetNotFoundFault>(new WorksheetNotFoundFault { Message = string.Format("Worksheet '{0}' does not exist", worksheetReference), WorksheetReference = worksheetReference });
            }

            // ToList is needed because this list is enumerated many times below: for the ids, once
            // per worksheet row, and again in CleanUpData.
            var transitionalRows = m_WorksheetDataProvider.GetTransitionalDataForWorksheet(worksheetReference, new List<string>()).ToList();

            Logger.Debug(x => x.Message("Creating report for {0} transitional data rows", transitionalRows.Count));

            // Each declaration is requested once even when many transitional rows share it; rows
            // pointing at declarations A, A and B give the array [A, B].
            var declarationids = transitionalRows.Select(declarationid => declarationid.DeclarationID).Distinct().ToArray();

            Logger.Debug(x => x.Message("Over {0} separate declarations", declarationids.Length));
            var declarationHeaders = m_DeclarationServiceProxy.GetDeclarationHeadersForReports(declarationids);

            var declarationItemIds = transitionalRows.Select(x => x.DeclarationItemID).Distinct().ToList();
            // The item fetch is skipped for an empty id list and an empty list is used instead;
            // with no transitional rows, MapRow never looks items up anyway.
            var declarationItems = declarationItemIds.Count > 0 ? m_DeclarationServiceProxy.GetDeclarationItemsForReports(declarationItemIds) : new List<IDeclarationItem>();

            var worksheetReportRows = new List<WorksheetReportDataDto>();

            // Rows are built here in worksheet row order; CleanUpData sets the final order.
            foreach (var worksheetRow in worksheetHeader.WorksheetRows)
            {
                // Only the transitional rows of this worksheet row are passed, so MapRow emits one
                // report row per match.
                MapRow(worksheetHeader.CustomerShortCode, worksheetReportRows, declarationHeaders, declarationItems, worksheetRow, transitionalRows.Where(x => x.WorksheetRowId == worksheetRow.WorksheetRowId).ToList());
            }

            return CleanUpData(worksheetReportRows, transitionalRows);
        }

        /// <summary>
        /// Chooses the output shape. When transitional data is present, rows are grouped by
        /// declaration unique consignment reference and each group goes through SanitiseRow. When
        /// there is none, every row came straight from the worksheet and is only sorted by
        /// LineNumber.
        /// </summary>
        private List<WorksheetReportDataDto> CleanUpData(IList<WorksheetReportDataDto> reportRows, IList<ITransitionalData> transitionalRows)
        {
            if (transitionalRows.Any())
            {
                var data = new List<WorksheetReportDataDto>();
                // GroupBy keeps groups in the order their keys first appear, and rows with a null
                // reference form one group of their own; for references X, Y, X the output holds
                // both X rows and then the Y row.
                foreach (var declarationGroup in reportRows.GroupBy(x => x.DeclarationUniqueConsignmentReference))
                {
                    // SanitiseRow is lazy and changes the rows it yields, so the blanking runs
                    // here, while AddRange enumerates it.
                    data.AddRange(SanitiseRow(declarationGroup));
                }

                return data;
            }

            return reportRows.OrderBy(x => x.LineNumber).ToList();
        }

        /// <summary>
        /// Yields a group's rows ordered by ItemNumber and blanks values that would otherwise
        /// repeat on every row of the same declaration. The DTOs are changed in place, not copied,
        /// so the list passed to CleanUpData sees the same nulls.
        /// </summary>
        private IEnumerable<WorksheetReportDataDto> SanitiseRow(IGrouping<string, WorksheetReportDataDto> worksheetReportDataDtos)
        {
            // isFirstRow marks the first row of the whole group; itemNumber holds the previous
            // row's item number and starts at 0.
            var isFirstRow = true;
            var itemNumber = 0;
            foreach (var worksheetReportDataDto in worksheetReportDataDtos.OrderBy(x => x.ItemNumber))
            {
                // The invoice, freight, discount, insurance, VAT adjustment and other charge
                // figures come from the declaration header and are equal on every row of the
                // group, so only the first row keeps them.
                if (!isFirstRow)
                {
                    worksheetReportDataDto.InvoiceAmount = null;
                    worksheetReportDataDto.InvoiceExchangeRate = null;
                    worksheetReportDataDto.InvoiceCurrency = null;
                    worksheetReportDataDto.AirTransportCosts = null;
                    worksheetReportDataDto.FreightCharges = null;
                    worksheetReportDataDto.FreightChargesCurrency = null;
                    worksheetReportDataDto.FreightChargesExchangeRate = null;
                    worksheetReportDataDto.DiscountCurrency = null;
                    worksheetReportDataDto.DiscountAmount = null;
                    worksheetReportDataDto.DiscountExchangeRate = null;
                    worksheetReportDataDto.DiscountPercent = null;
                    worksheetReportDataDto.InsuranceAmount = null;
                    worksheetReportDataDto.InsuranceCurrency = null;
                    worksheetReportDataDto.InsuranceExchangeRate = null;
                    worksheetReportDataDto.VatAdjustmentAmount = null;
                    worksheetReportDataDto.VatAdjustmentCurrency = null;
                    worksheetReportDataDto.VatAdjustmentExchangeRate = null;
                    worksheetReportDataDto.OtherAmount = null;
                    worksheetReportDataDto.OtherCurrency = null;
                    worksheetReportDataDto.OtherExchangeRate = null;
                }

                // A row starts a new item when its number differs from the previous row's. For
                // item numbers 1, 1, 2: row one keeps everything, row two loses the header charges
                // plus ItemPrice and StatValue, and row three loses the header charges only.
                // Because itemNumber starts at 0, a first row with item number 0 counts as a
                // repeat.
                var isFirstLine = itemNumber != worksheetReportDataDto.ItemNumber;
                itemNumber = worksheetReportDataDto.ItemNumber;

                // Item price and statistical value belong to the declaration item, so only the
                // item's first row keeps them.
                if (!isFirstLine)
                {
                    worksheetReportDataDto.ItemPrice = null;
                    worksheetReportDataDto.StatValue = null;
                }

                isFirstRow = false;
                yield return worksheetReportDataDto;
            }
        }

        /// <summary>
        /// Builds the worksheet part of a row once, then copies it for each transitional item and
        /// adds declaration data to each copy; without transitional items the worksheet-only row is
        /// added. Results are appended to worksheetReportRows.
        /// </summary>
        private void MapRow(string worksheetHeaderCustomerShortCode, IList<WorksheetReportDataDto> worksheetReportRows, IList<IDeclarationHeader> declarationHeaders, IList<IDeclarationItem> declarationItems, IWorksheetRow worksheetRow, IList<ITransitionalData> transitionalDataItems)
        {
            var dataObject = new WorksheetReportDataDto();
            // ValueInjecter copies properties that match by name and type from the worksheet row;
            // the assignments below fill fields whose names differ.
            dataObject.InjectFrom(worksheetRow);

            dataObject.CustomerShortCode = worksheetHeaderCustomerShortCode;
            dataObject.Description = worksheetRow.GoodsDescription;
            dataObject.LineOrderNumber = worksheetRow.OrderNumber;

            // Properties of the parent header with matching names overwrite values copied from the
            // row above, so any property the two share ends with the header's value.
            dataObject.InjectFrom(worksheetRow.Parent);

            // The parent is cast for header-only fields; a parent that is not an IWorksheetHeader
            // throws InvalidCastException.
            var header = (IWorksheetHeader)worksheetRow.Parent;
            dataObject.InvoiceNumber = header.InvoiceNumber;
            dataObject.OrderNumber = header.PurchaseOrderNumber;
            dataObject.IncoTerm = header.IncoTerm;
            dataObject.IncoTermLocation = header.IncoTermLocation;

            dataObject.WorksheetReference = header.WorksheetReference;

            if (transitionalDataItems.Any())
            {
                foreach (var transitionalDataItem in transitionalDataItems)
                {
                    var dataObjectForTransitionalDataRow = new WorksheetReportDataDto();
                    // Each transitional item gets its own DTO, so the assignments below leave
                    // dataObject and earlier rows unchanged.
                    dataObjectForTransitionalDataRow.InjectFrom(dataObject);
                    // Value is the transitional row's total and is the base for the ratio in
                    // MapDeclarationItemDataToReportDataRow, so it must be set before that call.
                    dataObjectForTransitionalDataRow.Value = transitionalDataItem.TotalValue;

                    // First throws InvalidOperationException when the batch fetch did not return
                    // this header; the item lookup below behaves the same way.
                    var declarationHeader = declarationHeaders.First(x => x.Id == transitionalDataItem.DeclarationID);
                    MapDeclarationDataToWorksheetReportDataRow(dataObjectForTransitionalDataRow, declarationHeader, declarationHeader.AcceptanceResponse);

                    var tdi = transitionalDataItem;
                    MapDeclarationItemDataToReportDataRow(dataObjectForTransitionalDataRow, declarationItems.First(x => x.Id == tdi.DeclarationItemID));
                    
                    worksheetReportRows.Add(dataObjectForTransitionalDataRow);
                }
            }
            else
            {
                worksheetReportRows.Add(dataObject);
            }
        }

        /// <summary>
        /// Copies declaration header data onto one report row: type code, invoice amount and
        /// currency, consignment reference, acceptance response values, references and countries,
        /// then the lookup fields and charges of PopulateLookupHeaderValues and MapVbuData. When
        /// the declaration has no type id, it returns before any of that, and the row keeps only
        /// worksheet and transitional data.
        /// </summary>
        private void MapDeclarationDataToWorksheetReportDataRow(WorksheetReportDataDto dataObject, IDeclarationHeader declaration, ISadAcceptanceResponse declarationResponse)
        {
            Logger.Debug(x => x.Message("Mapping declration header data for declaration id: {0}", declaration.Id));

            Logger.Debug(x => x.Message("Fetching declration type {0} from lookup service declaration id: {1}", declaration.DeclarationTypeId, declaration.Id));
            if (declaration == null || declaration.DeclarationTypeId == null)
            {
                return;
            }

            var declarationTypeLookup = m_LookupServiceProxy.GetDeclarationTypeLookupById(declaration.DeclarationTypeId.Value);
            dataObject.Type = declarationTypeLookup.Code;

            if (declaration.InvoiceAmountCurrencyId.HasValue)
            {
                // The currency is filled only when an id is set, but the amount below is always
                // overwritten, possibly with null.
                dataObject.InvoiceCurrency = LookupCurrency(declaration.InvoiceAmountCurrencyId.Value);
            }

            dataObject.InvoiceAmount = declaration.InvoiceAmount;

            // The part number is appended only when it is longer than one character: reference ABC
            // with part 12 gives ABC/12, while part 1 or an empty part gives ABC. This value is
            // the grouping key in CleanUpData.
            if (!string.IsNullOrEmpty(declaration.DeclarationUcrPartNumber) && declaration.DeclarationUcrPartNumber.Length > 1)
            {
                dataObject.DeclarationUniqueConsignmentReference = $"{declaration.DeclarationUcr}/{declaration.DeclarationUcrPartNumber}";
            }
            else
            {
                dataObject.DeclarationUniqueConsignmentReference = declaration.DeclarationUcr;
            }
            Logger.Debug(x => x.Message("Set ducr to: {0}", dataObject.DeclarationUniqueConsignmentReference));

            // Without an acceptance response, the acceptance, entry and revenue fields keep
            // whatever injection copied.
            if (declarationResponse != null)
            {
                if (declarationResponse.AcceptanceTime.HasValue)
                {
                    dataObject.AcceptanceDateAndTime = declarationResponse.AcceptanceTime.Value;
                }

                dataObject.MovementReferenceNumber = declarationResponse.Mrn;
                dataObject.Epu = declarationResponse.EntryEpuNumber;
                dataObject.EntryNumber = declarationResponse.EntryNumber;
                if (declarationResponse.EntryTime.HasValue)
                {
                    dataObject.DateOfEntry = declarationResponse.EntryTime.Value;
                }

                dataObject.DutyPaid = declarationResponse.DutyPaid;
                dataObject.VatPaid = declarationResponse.VatPaid;
                dataObject.OtherRevenuePaid = declarationResponse.OtherRevenuePaid;
                dataObject.RevenuePaid = declarationResponse.RevenuePaid;
            }

            dataObject.TraderRef = declaration.TraderReference;
            dataObject.FirstDefermentNumber = declaration.FirstDefermentNumber;
            dataObject.SecondDefermentNumber = declaration.SecondDefermentNumber;
            dataObject.TransportIdentification = declaration.TransportIdentification;

            if (declaration.TransportCountryId != null)
            {
                dataObject.TransportCountry = LookupCountry(declaration.TransportCountryId.Value);
            }
            if (declaration.DestinationCountryId != null)
            {
                dataObject.DestinationCountry = LookupCountry(declaration.DestinationCountryId.Value);
            }
            if (declaration.DispatchCountryId != null)
            {
                dataObject.DispatchCountry = LookupCountry(declaration.DispatchCountryId.Value);
            }

            dataObject.Warehouse = declaration.Premises.PremisesCode;
            dataObject.FreightApportionment = declaration.FreightApportionmentCode;

            PopulateLookupHeaderValues(dataObject, declaration, declarationResponse);

            MapVbuData(dataObject, declaration, declarationResponse);
        }

        /// <summary>
        /// Converts lookup ids on the header and the acceptance response into codes, with one
        /// service call per id that is set; an unset id leaves its field as injected.
        /// </summary>
        private void PopulateLookupHeaderValues(WorksheetReportDataDto dataObject, IDeclarationHeader declaration, ISadAcceptanceResponse declarationResponse)
        {
            if (declaration.OfficeOfExitId != null)
            {
                Logger.Debug(x => x.Message("Looking up eu customs office with id: {0}", declaration.OfficeOfExitId.Value));
                IEuCustomsOfficeLookup euCustomsOffice = m_LookupServiceProxy.GetEuCustomsOfficeLookupById(declaration.OfficeOfExitId.Value);
                // A missing office clears OfficeOfExit instead of keeping an earlier value.
                if (euCustomsOffice != null)
                {
                    dataObject.OfficeOfExit = euCustomsOffice.CustomsOfficeReference;
                }
                else
                {
                    dataObject.OfficeOfExit = null;
                }
            }

            if (declaration.TransportModeAtBorderId != null)
            {
                Logger.Debug(x => x.Message("Looking up mode of transport with id: {0}", declaration.TransportModeAtBorderId.Value));
                var transportModeLookup = m_LookupServiceProxy.GetTransportModeLookupById(declaration.TransportModeAtBorderId.Value);

                dataObject.TransportMode = transportModeLookup.Code;
            }

            if (declaration.DeclarantRepresentationId != null)
            {
                Logger.Debug(x => x.Message("Looking up representation with id: {0}", declaration.DeclarantRepresentationId.Value));
                var declarantRepresentationLookup = m_LookupServiceProxy.GetRepresentationLookupById(declaration.DeclarantRepresentationId.Value);
                dataObject.Representation = declarantRepresentationLookup.Value;
            }

            // Entry route and export status are stored on the response, so they are looked up only
            // when a response exists.
            if (declarationResponse != null)
            {
                if (declarationResponse.EntryRouteId != null)
                {
                    Logger.Debug(x => x.Message("Looking up Entry Route with id: {0}", declarationResponse.EntryRouteId.Value));
                    var entryRouteLookup = m_LookupServiceProxy.GetEntryRouteLookupById(declarationResponse.EntryRouteId.Value);

                    dataObject.EntryRoute = entryRouteLookup.Code;
                }

                if (declarationResponse.StatusOfExportEntryId != null)
                {
                    Logger.Debug(x => x.Message("Looking up Status of Export with id: {0}", declarationResponse.StatusOfExportEntryId.Value));
                    var statusOfExportEntryLookup = m_LookupServiceProxy.GetStatusOfExportEntryLookupById(declarationResponse.StatusOfExportEntryId.Value);
                    dataObject.StatusOfExportEntry = statusOfExportEntryLookup.Code;
                }
            }

            if (declaration.ForeignAirportId != null)
            {
                Logger.Debug(x => x.Message("Looking up Foreign Airport with id: {0}", declaration.ForeignAirportId.Value));
                var unLocationLookup = m_LookupServiceProxy.GetUnLocationById(declaration.ForeignAirportId.Value);

                dataObject.LoadingAirport = unLocationLookup.IataPortCode;
            }
        }

        /// <summary>
        /// Copies charge amounts and currencies from the header and their exchange rates from the
        /// response. Amounts are always assigned, so a null amount clears the field, while
        /// currencies and rates are assigned only when an id or a response exists. These fields,
        /// together with the invoice fields, are the ones SanitiseRow blanks after a group's first
        /// row.
        /// </summary>
        private void MapVbuData(WorksheetReportDataDto dataObject, IDeclarationHeader declaration, ISadAcceptanceResponse responseData)
        {
            Logger.Debug("Mapping VBU data");
            dataObject.AirTransportCosts = declaration.AirTransportCosts;
            dataObject.FreightCharges = declaration.FreightChargeAmount;
            if (declaration.FreightChargeCurrencyId.HasValue)
            {
                dataObject.FreightChargesCurrency = LookupCurrency(declaration.FreightChargeCurrencyId.Value);
            }

            dataObject.DiscountAmount = declaration.DiscountAmount;
            if (declaration.DiscountCurrencyId.HasValue)
            {
                dataObject.DiscountCurrency = LookupCurrency(declaration.DiscountCurrencyId.Value);
            }

            dataObject.DiscountPercent = declaration.DiscountPercent;

            dataObject.InsuranceAmount = declaration.InsuranceAmount;
            if (declaration.InsuranceCurrencyId.HasValue)
            {
                dataObject.InsuranceCurrency = LookupCurrency(declaration.InsuranceCurrencyId.Value);
            }
            dataObject.OtherAmount = declaration.OtherChargesDeductionsAmount;
            if (declaration.OtherChargesDeductionsCurrencyId.HasValue)
            {
                dataObject.OtherCurrency = LookupCurrency(declaration.OtherChargesDeductionsCurrencyId.Value);
            }

            dataObject.VatAdjustmentAmount = declaration.VatValueAdjustmentAmount;
            if (declaration.VatValueAdjustmentCurrencyId.HasValue)
            {
                dataObject.VatAdjustmentCurrency = LookupCurrency(declaration.VatValueAdjustmentCurrencyId.Value);
            }

            if (responseData != null)
            {
                dataObject.FreightChargesExchangeRate = responseData.FreightChargeExchangeRate;
                dataObject.DiscountExchangeRate = responseData.InvoiceDiscountExchangeRate;
                dataObject.InsuranceExchangeRate = responseData.InsuranceExchangeRate;
                dataObject.OtherExchangeRate = responseData.OtherChargesExchangeRate;
                dataObject.VatAdjustmentExchangeRate = responseData.VatAdjustmentExchangeRate;
                dataObject.InvoiceExchangeRate = responseData.InvoiceExchangeRate;
            }
        }

        /// <summary>
        /// Fills item data and computes the monetary figures for one transitional row. Duty and VAT
        /// rates come from the item response alone. Amounts are scaled by a ratio of the
        /// transitional Value to the item price or statistical value, so each row shows its share
        /// of the item. Item identity, codes and countries are copied afterwards whether or not a
        /// response exists.
        /// </summary>
        private void MapDeclarationItemDataToReportDataRow(WorksheetReportDataDto dataObject, IDeclarationItem declarationItem)
        {
            const int Percent = 100;

            Logger.Debug(x => x.Message("Mapping declaration item id: {0} (ItemNumber {1})", declarationItem.Id, declarationItem.ItemNumber));

            var itemResponse = declarationItem.ItemResponse;
            var itemPrice = declarationItem.ItemPrice;
            var statVal = declarationItem.StatisticalValue;

            Logger.Debug(x => x.Message("Item price is: {0}", itemPrice.HasValue ? itemPrice.Value.ToString(System.Globalization.CultureInfo.CurrentCulture) : "NULL"));
            Logger.Debug(x => x.Message("StatVal is: {0}", statVal.HasValue ? statVal.Value.ToString(System.Globalization.CultureInfo.CurrentCulture) : "NULL"));
            Logger.Debug(x => x.Message("Base value is: {0}", dataObject.Value.HasValue ? dataObject.Value.Value.ToString(System.Globalization.CultureInfo.CurrentCulture) : "NULL"));

            if (itemResponse == null)
            {
                Logger.Debug("Item response is null - cannot calculate values...");
            }
            else
            {
                var customsValue = itemResponse.CustomsValue;
                var licensedValue = itemResponse.LicenseValue;
                // Pairs each tax line with its tax type code. The query is lazy and is enumerated
                // three times below, so LookupTaxType is called for each typed line on every pass.
                var taxLineResponsesWithTypes = itemResponse.TaxLineResponses.Select(taxResponse => new { taxResponse, taxType = taxResponse.TaxTypeId.HasValue ? LookupTaxType(taxResponse.TaxTypeId.Value) : null, });
                // Revenue of tax types whose code starts with A becomes duty, B becomes VAT, and
                // any other typed code becomes other revenue; lines without a type are left out of
                // all three. Sum over nullable decimals skips nulls and gives 0 when nothing
                // matches.
                var aTaxTotal = taxLineResponsesWithTypes.Where(e => e.taxType != null && e.taxType.StartsWith("A")).Select(e => e.taxResponse.TaxRevenue).Sum();
                var itemVatValue = itemResponse.ValueForVat;
                var itemVat = taxLineResponsesWithTypes.Where(e => e.taxType != null && e.taxType.StartsWith("B")).Select(e => e.taxResponse.TaxRevenue).Sum();

                decimal? dutyRate = null;
                // A zero or missing customs value leaves the rate null instead of dividing by
                // zero. For example, duty 20 over customs value 200 gives 0.1, and times 100 that
                // is a rate of 10.
                if (customsValue.HasValue && customsValue.Value > 0)
                {
                    var division = aTaxTotal / customsValue;
                    dutyRate = division * Percent;
                }
               
                decimal? vatRate = null;
                // Same guard for the VAT base. For example, VatPayable 40 over ValueForVat 200
                // gives 0.2, times 100 is 20, and that value then goes through RoundToNearestHalf.
                if (itemVatValue.HasValue && itemVatValue.Value > 0)
                {
                    var division = itemResponse.VatPayable / itemVatValue;
                    vatRate = division * Percent;

                    Logger.Debug(x => x.Message("Worked out VAT rate as the dividend of itemResponse.VatPayable [{0}] and itemVatValue [{1}], multiplied by 100, which equals [{2}]", itemResponse.VatPayable, itemVatValue, vatRate));

                    vatRate = vatRate.Value.RoundToNearestHalf();

                    Logger.Debug(x => x.Message("After rounding, the vatRate value is {0}", vatRate));
                }

                var otherDuty = taxLineResponsesWithTypes.Where(e => e.taxType != null && !e.taxType.StartsWith("A") && !e.taxType.StartsWith("B")).Select(e => e.taxResponse.TaxRevenue).Sum();

                if (dataObject.Value == null)
                {
                    Logger.Debug("Value not specified - cannot work out ratio");
                }
                else
                {
                    var denominatorForRatioCalculation = dataObject.Type != null && dataObject.Type.StartsWith("I") ? itemPrice : statVal;

                    // A missing or zero denominator skips scaling and leaves these fields as
                    // injected.
                    if (denominatorForRatioCalculation.HasValue && denominatorForRatioCalculation.Value != 0)
                    {
                        var ratio = dataObject.Value / denominatorForRatioCalculation;

                        Logger.Debug(x => x.Message("Ratio to multiply values by has been calculated as: {0}", ratio));

                        dataObject.CustomsValue = customsValue * ratio;
                        dataObject.LicenceValue = licensedValue * ratio;
                        dataObject.ValueForVat = itemVatValue * ratio;
                        dataObject.Duty = aTaxTotal * ratio;
                        dataObject.Vat = itemVat * ratio;

                        if (otherDuty.HasValue)
                        {
                            // Only other revenue is rounded to two places; the other scaled
                            // amounts keep full precision.
                            dataObject.OtherRevenue = Math.Round(otherDuty.Value * ratio.Value, 2);
                        }

                        Logger.Debug(x => x.Message("Worked out VAT as the product of itemVat [{0}] * ratio [{1}], which equals [{2}]", itemVat, ratio, dataObject.Vat));
                    }
                }

                // Rates are set even when scaling was skipped, because they do not depend on
                // Value.
                dataObject.DutyRate = dutyRate;
                dataObject.VatRate = vatRate;

                Logger.Debug("Done calculating monetary values");
            }

            // Item fields are copied whether or not an item response existed.
            dataObject.ItemNumber = declarationItem.ItemNumber;
            dataObject.CommodityCode = declarationItem.TaricCommodityCode;
            dataObject.CpcCode = declarationItem.CustomsProcedureCode;

            if (declarationItem.PreferenceCodeId != null)
            {
                Logger.Debug(x => x.Message("Looking up Preference for id: {0}", declarationItem.PreferenceCodeId.Value));
                var preferenceLookup = m_LookupServiceProxy.GetPreferenceCodeLookupById(declarationItem.PreferenceCodeId.Value);

                dataObject.Preference = preferenceLookup.Code;
            }

            dataObject.SupplUnits = declarationItem.SupplementaryUnits;

            if (declarationItem.OriginCountryId != null)
            {
                dataObject.OriginCountry = LookupCountry(declarationItem.OriginCountryId.Value);
            }

            dataObject.Quota = declarationItem.QuotaOrderNumber;
            dataObject.NetMass = declarationItem.NetMass;

            // When set, the item's dispatch and destination countries replace the ones taken from
            // the declaration header.
            if (declarationItem.DispatchCountryId != null)
            {
                dataObject.DispatchCountry = LookupCountry(declarationItem.DispatchCountryId.Value);
            }

            if (declarationItem.DestinationCountryId != null)
            {
                dataObject.DestinationCountry = LookupCountry(declarationItem.DestinationCountryId.Value);
            }

            dataObject.UnDangerousGoods = declarationItem.UnDangerousGoods;

            // ItemPrice and StatValue are set on every row here, and SanitiseRow later clears them
            // on repeat rows of the same item. Description replaces the worksheet goods
            // description set in MapRow, even when the item's description is null.
            dataObject.ItemPrice = declarationItem.ItemPrice;
            dataObject.StatValue = declarationItem.StatisticalValue;
            dataObject.Description = declarationItem.Description;
        }

        /// <summary>
        /// Returns the ISO code of a country; each call goes to the lookup service, and nothing is
        /// cached here.
        /// </summary>
        private string LookupCountry(Guid countryId)
        {
            Logger.Debug(x => x.Message("Looking up country for id: {0}", countryId));
            var country = m_LookupServiceProxy.GetCountryById(countryId);

            Logger.Debug(x => x.Message("Return country code: {0}", country.IsoCode));
            return country.IsoCode;
        }

        /// <summary>
        /// Returns the code of a currency, with one service call per use.
        /// </summary>
        private string LookupCurrency(Guid currencyId)
        {
            Logger.Debug(x => x.Message("Looking up currency for id: {0}", currencyId));
            var currency = m_LookupServiceProxy.GetCurrencyById(currencyId);

            Logger.Debug(x => x.Message("Return currency code: {0}", currency.Code));
            return currency.Code;
        }

        /// <summary>
        /// Returns the code of a tax type, read through the duty type lookup; its first letter
        /// decides how MapDeclarationItemDataToReportDataRow classes the tax line.
        /// </summary>
        private string LookupTaxType(Guid taxTypeId)
        {
            Logger.Debug(x => x.Message("Looking up tax type for id: {0}", taxTypeId));
            var taxTypeCode = m_LookupServiceProxy.GetDutyTypeById(taxTypeId);

            Logger.Debug(x => x.Message("Return tax type code: {0}", taxTypeCode.Code));
            return taxTypeCode.Code;
        }
    }
}
