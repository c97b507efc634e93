/*
 * Builds a CDS declaration from worksheet data. Header fields are copied from the worksheet
 * headers only where all headers agree, each organised worksheet item becomes one declaration
 * item, and the invoice currency and total are set last from the finished items. Within an item,
 * descriptive fields come from the first row, quantities, prices and masses are summed across
 * rows, and child collections are merged by the SubordinateHash of a per-type metadata object.
 * Supplementary unit types come from the customs tariff service client, and export statistical
 * values may be converted through the shared calculator. MapCdsDeclarationItemFromSingleRow
 * rebuilds one item from a single row while keeping an existing item's number and child entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetRowSubordinateMetaData;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Calculators;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetRowCdsDeclarationMapping
{
    /// <summary>
    /// Keeps no per-call state: the three fields are set once in the constructor and shared by
    /// every mapping call.
    /// </summary>
    public class WorksheetRowCdsDeclarationMapper
    {
        /// <summary>
        /// Creates the declaration and item entities and is also passed to the commodity DTO
        /// mapper.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Source of commodity detail for 10-digit codes and for partial 8-digit codes.
        /// </summary>
        private readonly ICustomsTariffServiceClient m_CustomsTariffServiceClient;
        /// <summary>
        /// Converts non-GBP export row totals when a row has no statistical value of its own.
        /// </summary>
        private readonly StatisticalValueCalculator m_StatisticalValueCalculator;

        public WorksheetRowCdsDeclarationMapper(IDomainEntitiesProvider domainEntitiesProvider, ICustomsTariffServiceClient customsTariffServiceClient, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CustomsTariffServiceClient = customsTariffServiceClient;
            // The calculator is built here from the lookup service rather than injected, so each
            // mapper owns its own instance.
            m_StatisticalValueCalculator = new StatisticalValueCalculator(lookupService);
        }

        /// <summary>
        /// Both lists must be non-empty: First() on the headers throws InvalidOperationException
        /// otherwise, and each organised item needs at least one row. Items are added in the order
        /// of organisedCdsWorksheetItems.
        /// </summary>
        public ICdsDeclaration CreateCdsDeclarationFromWorksheetRows(IList<IOrganisedCdsWorksheetItem> organisedCdsWorksheetItems, IList<ICdsWorksheetHeaderData> associatedWorksheetHeaders)
        {
            var declaration = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclaration>();

            // Header fields are mapped before the items and do not depend on them.
            MapDeclarationHeaderData(associatedWorksheetHeaders, declaration);
            // Only the first header's type decides export handling for every item, and the
            // comparison ignores case.
            var isExport = associatedWorksheetHeaders.First().WorksheetType.Equals("Cds Export", StringComparison.OrdinalIgnoreCase);

            foreach(var worksheetItem in organisedCdsWorksheetItems)
            {
                var declarationItem = CreateDeclarationItemFromWorksheetRows(worksheetItem, isExport);

                declaration.DeclarationItems.Add(declarationItem);
            }

            // Must run after all items are added, because currency and total are read from
            // declaration.DeclarationItems.
            MapHeaderCurrencyAndInvoiceTotal(declaration);

            return declaration;
        }

        /// <summary>
        /// Returns a new item instead of changing existingItem. The item number and the child
        /// entries already on existingItem are carried over, while every descriptive field,
        /// quantity, price and mass is replaced by the row's values without summing. In each Union
        /// the existing entries come first, so they get the lowest Order numbers. For additions and
        /// deductions and for packages, they are also the objects that absorb matching amounts from
        /// the row.
        /// </summary>
        public ICdsDeclarationItem MapCdsDeclarationItemFromSingleRow(ICdsDeclarationItem existingItem, ICdsWorksheetRow row, bool isExport)
        {
            var declarationItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            declarationItem.ItemNumber = existingItem.ItemNumber;
            declarationItem.CommodityCode = row.CommodityCode;
            // ToList makes a new list but keeps the same code objects, so the Order values written
            // by OrderAdditionalCodes also appear on the row's codes.
            declarationItem.CommodityAdditionalCodes = OrderAdditionalCodes(row.CommodityAdditionalCodes.ToList());
            declarationItem.ProcedureCode = row.ProcedureCode;
            declarationItem.AdditionalProcedureCodes = OrderProcedureCodes(row.AdditionalProcedureCodes);
            declarationItem.GoodsDescription = row.GoodsDescription;
            declarationItem.CusCode = row.CusCode;
            declarationItem.CountryOfOrigin = row.OriginCountry;
            declarationItem.CountryPreferentialOrigin = row.CountryPreferentialOrigin;
            declarationItem.Preference = row.Preference;
            declarationItem.Quota = row.Quota;
            // Quantity is copied only when the tariff lookup yields a unit type. For an invalid,
            // 'DEL' or unmatched commodity code, SupplementaryUnits stays unset.
            declarationItem.SupplementaryUnitType = SetSupplementaryUnitType(row.CommodityCode);
            if (!string.IsNullOrEmpty(declarationItem.SupplementaryUnitType))
            {
                declarationItem.SupplementaryUnits = row.Quantity;
            }

            declarationItem.ItemPriceCurrency = row.Currency;
            declarationItem.ItemPrice = row.TotalValue;
            // Wrapping the row in a one-element list reuses the multi-row rule, so the result is
            // null when the row has no statistical value and none can be derived.
            declarationItem.StatisticalValue = CalculateStatisticalValueFromWorksheetRows(new List<ICdsWorksheetRow>(){row}, row.Currency, isExport);
            declarationItem.NetMass = row.NetMass;
            declarationItem.GrossMass = row.GrossMass;
            declarationItem.ValuationMethod = row.ValuationMethod;
            declarationItem.ValuationIndicators = row.ValuationIndicators;

            declarationItem.DispatchCountry = row.DispatchCountry;
            declarationItem.DestinationCountry = row.DestinationCountry;
            declarationItem.NatureOfTransaction = row.NatureOfTransaction;
            declarationItem.Exporter = row.Exporter;
            declarationItem.Seller = row.Seller;
            declarationItem.Buyer = row.Buyer;
            declarationItem.Consignee = row.Consignee;
            declarationItem.Consignor = row.Consignor;

            // Union drops entries the default equality comparer finds equal. The GetUnique helper
            // then merges whatever still shares a SubordinateHash and renumbers Order from 1.
            declarationItem.Taxlines = GetUniqueTaxlines(existingItem.Taxlines.Union(row.Taxlines));
            declarationItem.PreviousDocuments = GetUniquePreviousDocuments(existingItem.PreviousDocuments.Union(row.PreviousDocuments));
            declarationItem.AdditionalInformation = GetUniqueAdditionalInformation(existingItem.AdditionalInformation.Union(row.AdditionalInformation));
            declarationItem.DocumentCertificateAuthorisationReferences = GetUniqueDocumentCertificateAuthorisationReferences(existingItem.DocumentCertificateAuthorisationReferences.Union(row.DocumentCertificateAuthorisationReferences));
            declarationItem.Packages = GetUniquePackages(existingItem.Packages.Union(row.Packages));
            declarationItem.AdditionsAndDeductions = GetUniqueAdditionsAndDeductions(existingItem.AdditionsAndDeductions.Union(row.AdditionsAndDeductions));
            declarationItem.FiscalReferences = GetUniqueFiscalReferences(existingItem.FiscalReferences.Union(row.FiscalReferences));
            declarationItem.SupplyChainActors = GetUniqueSupplyChainActors(existingItem.SupplyChainActors.Union(row.SupplyChainActors));
            declarationItem.Containers = GetUniqueContainers(existingItem.Containers.Union(row.Containers));

            return declarationItem;
        }

        /// <summary>
        /// Turns one organised item into a declaration item. The first row supplies every
        /// descriptive field, so later rows that differ in commodity code, currency or parties
        /// contribute only their numbers and child entries. worksheetItem.Rows must hold at least
        /// one row or First() throws.
        /// </summary>
        private ICdsDeclarationItem CreateDeclarationItemFromWorksheetRows(IOrganisedCdsWorksheetItem worksheetItem, bool isExport)
        {
            var declarationItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            declarationItem.ItemNumber = worksheetItem.ItemNumber;

            var worksheetRows = worksheetItem.Rows;
            var firstRow = worksheetRows.First();

            declarationItem.CommodityCode = firstRow.CommodityCode;
            declarationItem.CommodityAdditionalCodes = OrderAdditionalCodes(firstRow.CommodityAdditionalCodes.ToList());
            declarationItem.ProcedureCode = firstRow.ProcedureCode;
            declarationItem.AdditionalProcedureCodes = OrderProcedureCodes(firstRow.AdditionalProcedureCodes);
            declarationItem.GoodsDescription = firstRow.GoodsDescription;
            declarationItem.CusCode = firstRow.CusCode;
            declarationItem.CountryOfOrigin = firstRow.OriginCountry;
            declarationItem.CountryPreferentialOrigin = firstRow.CountryPreferentialOrigin;
            declarationItem.Preference = firstRow.Preference;
            declarationItem.Quota = firstRow.Quota;
            // The unit type is looked up once, from the first row's commodity code, and decides
            // whether quantities are summed at all.
            declarationItem.SupplementaryUnitType = SetSupplementaryUnitType(firstRow.CommodityCode);
            if (!string.IsNullOrEmpty(declarationItem.SupplementaryUnitType))
            {
                // Null quantities are skipped: rows with 2, null and 3 give 5, and if every row is
                // null the field is null rather than 0.
                declarationItem.SupplementaryUnits = CalculateSumOfNullableDecimals(worksheetRows.Select(x => x.Quantity));
            }
            declarationItem.ItemPriceCurrency = firstRow.Currency;
            // Prices are summed without conversion and labelled with the first row's currency.
            declarationItem.ItemPrice = CalculateSumOfNullableDecimals(worksheetRows.Select(x => x.TotalValue));
            // The first row's currency is also used to convert every row's total when export
            // statistical values are derived.
            declarationItem.StatisticalValue = CalculateStatisticalValueFromWorksheetRows(worksheetRows, firstRow.Currency, isExport);
            declarationItem.NetMass = CalculateSumOfNullableDecimals(worksheetRows.Select(x => x.NetMass));
            declarationItem.GrossMass = CalculateSumOfNullableDecimals(worksheetRows.Select(x => x.GrossMass));
            declarationItem.ValuationMethod = firstRow.ValuationMethod;
            declarationItem.ValuationIndicators = firstRow.ValuationIndicators;

            declarationItem.DispatchCountry = firstRow.DispatchCountry;
            declarationItem.DestinationCountry = firstRow.DestinationCountry;
            declarationItem.NatureOfTransaction = firstRow.NatureOfTransaction;
            declarationItem.Exporter = firstRow.Exporter;
            declarationItem.Seller = firstRow.Seller;
            declarationItem.Buyer = firstRow.Buyer;
            declarationItem.Consignee = firstRow.Consignee;
            declarationItem.Consignor = firstRow.Consignor;

            // SelectMany flattens the child entries of all rows in row order, so entries from
            // earlier rows get lower Order numbers.
            declarationItem.Taxlines = GetUniqueTaxlines(worksheetRows.SelectMany(x => x.Taxlines));
            declarationItem.PreviousDocuments = GetUniquePreviousDocuments(worksheetRows.SelectMany(x => x.PreviousDocuments));
            declarationItem.AdditionalInformation = GetUniqueAdditionalInformation(worksheetRows.SelectMany(x => x.AdditionalInformation));
            declarationItem.DocumentCertificateAuthorisationReferences = GetUniqueDocumentCertificateAuthorisationReferences(worksheetRows.SelectMany(x => x.DocumentCertificateAuthorisationReferences));
            declarationItem.Packages = GetUniquePackages(worksheetRows.SelectMany(x => x.Packages));
            declarationItem.AdditionsAndDeductions = GetUniqueAdditionsAndDeductions(worksheetRows.SelectMany(x => x.AdditionsAndDeductions));
            declarationItem.FiscalReferences = GetUniqueFiscalReferences(worksheetRows.SelectMany(x => x.FiscalReferences));
            declarationItem.SupplyChainActors = GetUniqueSupplyChainActors(worksheetRows.SelectMany(x => x.SupplyChainActors));
            declarationItem.Containers = GetUniqueContainers(worksheetRows.SelectMany(x => x.Containers));

            return declarationItem;
        }

        /// <summary>
        /// Sums row statistical values. For export rows without one, it falls back to the row
        /// total, taken as is when the currency is GBP or converted by the calculator otherwise.
        /// Example, export in GBP: a row with statistical value 100 plus a row with none but total
        /// 50 gives 150. Import rows without a value never fall back. If no row contributes, the
        /// result is null instead of 0, so a missing value stays distinct from zero.
        /// </summary>
        private decimal? CalculateStatisticalValueFromWorksheetRows(IList<ICdsWorksheetRow> rows, string firstRowCurrency, bool isExport)
        {
            var atLeastOneRowHasAValidStatisticalValue = false;
            // Starts at 0 rather than null because adding to a null decimal? would keep the sum
            // null.
            decimal? totalStatisticalValue = 0;

            foreach (var row in rows)
            {
                if (row.StatisticalValue != null)
                {
                    totalStatisticalValue += row.StatisticalValue;
                    atLeastOneRowHasAValidStatisticalValue = true;
                }
                else if (isExport && row.TotalValue != null && !string.IsNullOrWhiteSpace(firstRowCurrency))
                {
                    // GBP totals are taken without conversion, and the currency test ignores case.
                    if (firstRowCurrency.Equals("GBP", StringComparison.OrdinalIgnoreCase))
                    {
                        totalStatisticalValue += row.TotalValue;
                        atLeastOneRowHasAValidStatisticalValue = true;
                    }
                    else
                    {
                        // TotalValue was checked for null in the enclosing condition, so reading
                        // .Value does not throw here.
                        var calculation = m_StatisticalValueCalculator.CalculateStatisticalValue(firstRowCurrency, row.TotalValue.Value);
                        // A conversion that yields a null StatisticalValue leaves this row out and
                        // does not mark the result as valid.
                        if (calculation.StatisticalValue != null)
                        {
                            totalStatisticalValue += calculation.StatisticalValue;
                            atLeastOneRowHasAValidStatisticalValue = true;
                        }
                    }
                }
            }
            return atLeastOneRowHasAValidStatisticalValue ? totalStatisticalValue : null;
        }

        /// <summary>
        /// Returns the tariff's SecondQuantityUnits for the commodity code. It returns an empty
        /// string when the code is invalid, the lookup returns nothing, or the detail has no
        /// supplementary units. Ten-digit codes use GetCommodityDetail and eight-digit codes use
        /// the partial-match lookup. 'DEL' passes validation but matches neither length, so it also
        /// yields an empty string.
        /// </summary>
        private string SetSupplementaryUnitType(string commodityCode)
        {
            if (!IsCommodityCodeValid(commodityCode)) return string.Empty;

            if(commodityCode.Length == 10)
            {
                var commodityDetail = GetCommodityDetailFromTariffService(commodityCode);
                if (commodityDetail?.CommoditySupplementaryUnits != null)
                {
                    return commodityDetail.CommoditySupplementaryUnits.SecondQuantityUnits;
                }
                return string.Empty;
            }

            if (commodityCode.Length == 8)
            {
                var commodityDetail = GetCommodityDetailFromTariffServiceForExportDeclaration(commodityCode);
                if (commodityDetail?.CommoditySupplementaryUnits != null)
                {
                    return commodityDetail.CommoditySupplementaryUnits.SecondQuantityUnits;
                }
                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Asks the tariff service for a match on a partial code. A null response or a null
        /// CommodityDetail yields null, and the caller then returns an empty unit type.
        /// </summary>
        private ICommodityDetail GetCommodityDetailFromTariffServiceForExportDeclaration(string commodityCode)
        {
            var response = m_CustomsTariffServiceClient.GetMatchingPartialCommodityCodeWithApplicableDuty(new GetMatchingPartialCommodityCodeWithApplicableDutyRequest { CommodityCode = commodityCode });
            if (response == null) return null;

            var commodityDetailDto = response.CommodityDetail;
            if (commodityDetailDto == null) return null;

            // Converts the contract DTO into a domain ICommodityDetail with the same entity
            // provider the mapper uses.
            return CommodityDetailV4DtoMapper.ToDomain(commodityDetailDto, m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Same null handling as the partial lookup, but for a full code through
        /// GetCommodityDetail.
        /// </summary>
        private ICommodityDetail GetCommodityDetailFromTariffService(string commodityCode)
        {
            var response = m_CustomsTariffServiceClient.GetCommodityDetail(new GetCommodityDetailRequest { CommodityCode = commodityCode });
            if (response == null) return null;

            var commodityDetailDto = response.CommodityDetail;
            if (commodityDetailDto == null) return null;

            return CommodityDetailV4DtoMapper.ToDomain(commodityDetailDto, m_DomainEntitiesProvider);
        }

        private bool IsCommodityCodeValid(string commodityCode)
        {
            // Accepts exactly 8 digits, exactly 10 digits, or the literal 'DEL', so '0101' and
            // '01012100AB' fail. The IsNullOrEmpty check keeps a null code away from
            // Regex.IsMatch, which throws on null input.
            return !string.IsNullOrEmpty(commodityCode) && System.Text.RegularExpressions.Regex.IsMatch(commodityCode, @"^[0-9]{8}$|^[0-9]{10}$|^DEL$");
        }        

        /// <summary>
        /// Numbers codes in list order from 0, changing the objects in place and returning the same
        /// list. Unlike the GetUnique helpers, nothing is removed and numbering is zero-based.
        /// </summary>
        private IList<ICdsProcedureCode> OrderProcedureCodes(IList<ICdsProcedureCode> additionalCodes)
        {
            var order = 0;

            foreach (var code in additionalCodes)
            {
                code.Order = order++;
            }

            return additionalCodes;
        }

        /// <summary>
        /// Same zero-based in-place numbering as OrderProcedureCodes, applied to commodity
        /// additional codes.
        /// </summary>
        private List<ICdsCommodityAdditionalCode> OrderAdditionalCodes(List<ICdsCommodityAdditionalCode> additionalCodes)
        {
            var order = 0;

            foreach (var code in additionalCodes)
            {
                code.Order = order++;
            }

            return additionalCodes;
        }

        /// <summary>
        /// Merges additions and deductions that share a SubordinateHash. The first occurrence is
        /// kept and numbered from 1 in first-seen order, and later matches only add their Amount to
        /// it. Example: amounts 10, null and 5 under one hash give a single entry of 15. The kept
        /// object is one of the inputs, so its Amount and Order change on that object as well.
        /// </summary>
        private IList<ICdsAdditionsDeductions> GetUniqueAdditionsAndDeductions(
            IEnumerable<ICdsAdditionsDeductions> additionsAndDeductions)
        {
            IDictionary<int, ICdsAdditionsDeductions> hashCodesToAdditionsDuctions = new Dictionary<int, ICdsAdditionsDeductions>();
            var orderCounter = 1;

            foreach (var additionAndDeduction in additionsAndDeductions)
            {
                // A fresh metadata object is used per entry, and SetSubordinateItem must run
                // before SubordinateHash is read.
                var metaData = new AdditionDeductionMetaData();

                metaData.SetSubordinateItem(additionAndDeduction);

                if (hashCodesToAdditionsDuctions.TryGetValue(metaData.SubordinateHash, out var existingItem))
                {
                    // Either amount may be null, and treating null as 0 keeps the merged amount
                    // non-null.
                    existingItem.Amount = (existingItem.Amount ?? 0) + (additionAndDeduction.Amount ?? 0);
                }
                else
                {
                    additionAndDeduction.Order = orderCounter++;
                    hashCodesToAdditionsDuctions.Add(metaData.SubordinateHash, additionAndDeduction);
                }
            }

            return hashCodesToAdditionsDuctions.Select(x => x.Value).ToList();
        }

        /// <summary>
        /// Works like the additions and deductions merge, but adds each matching package's Number
        /// to the first package kept. Example: 3 and 2 packages with the same hash become one entry
        /// of 5, with Order numbered from 1.
        /// </summary>
        private IList<ICdsPackage> GetUniquePackages(IEnumerable<ICdsPackage> packages)
        {
            IDictionary<int, ICdsPackage> hashCodesToPackages = new Dictionary<int, ICdsPackage>();
            var orderCounter = 1;

            foreach (var package in packages)
            {
                var metaData = new PackageMetaData();

                metaData.SetSubordinateItem(package);

                if (hashCodesToPackages.TryGetValue(metaData.SubordinateHash, out var existingItem))
                {
                    existingItem.Number += package.Number;
                }
                else
                {
                    package.Order = orderCounter++;
                    hashCodesToPackages.Add(metaData.SubordinateHash, package);
                }
            }

            return hashCodesToPackages.Select(x => x.Value).ToList();
        }

        /// <summary>
        /// Keeps only the first reference for each SubordinateHash and drops later ones without
        /// combining any field. Kept entries are numbered from 1 in first-seen order.
        /// </summary>
        private IList<ICdsDocumentCertificateAuthorisationReference> GetUniqueDocumentCertificateAuthorisationReferences(
            IEnumerable<ICdsDocumentCertificateAuthorisationReference> subordinates)
        {
            IDictionary<int, ICdsDocumentCertificateAuthorisationReference> hashCodesToReferences = new Dictionary<int, ICdsDocumentCertificateAuthorisationReference>();
            var orderCounter = 1;

            foreach (var reference in subordinates)
            {
                var metaData = new DocumentCertificateAuthorisationMetaData();

                metaData.SetSubordinateItem(reference);

                if (!hashCodesToReferences.ContainsKey(metaData.SubordinateHash))
                {
                    reference.Order = orderCounter++;
                    hashCodesToReferences.Add(metaData.SubordinateHash, reference);
                }
            }

            return hashCodesToReferences.Select(x => x.Value).ToList();
        }

        /// <summary>
        /// Applies the same first-wins rule to previous documents: duplicates by SubordinateHash
        /// are dropped and Order restarts from 1 on each call.
        /// </summary>
        private IList<ICdsPreviousDocument> GetUniquePreviousDocuments(
            IEnumerable<ICdsPreviousDocument> subordinates)
        {
            IDictionary<int, ICdsPreviousDocument> hashCodesToPrevDocs = new Dictionary<int, ICdsPreviousDocument>();
            var orderCounter = 1;

            foreach (var prevDoc in subordinates)
            {
                var metaData = new PreviousDocumentMetaData();

                metaData.SetSubordinateItem(prevDoc);

                if (!hashCodesToPrevDocs.ContainsKey(metaData.SubordinateHash))
                {
                    prevDoc.Order = orderCounter++;
                    hashCodesToPrevDocs.Add(metaData.SubordinateHash, prevDoc);
                }
            }

            return hashCodesToPrevDocs.Select(x => x.Value).ToList();
        }

        /// <summary>
        /// De-duplicates tax lines by SubordinateHash, first one wins. No amounts are combined, so
        /// two matching lines from different rows collapse into one.
        /// </summary>
        private IList<ICdsTaxline> GetUniqueTaxlines(IEnumerable<ICdsTaxline> subordinates)
        {
            IDictionary<int, ICdsTaxline> hashCodesToPrevDocs = new Dictionary<int, ICdsTaxline>();
            var orderCounter = 1;

            foreach (var taxLine in subordinates)
            {
                var metaData = new TaxlineMetaData();

                metaData.SetSubordinateItem(taxLine);

                if (!hashCodesToPrevDocs.ContainsKey(metaData.SubordinateHash))
                {
                    taxLine.Order = orderCounter++;
                    hashCodesToPrevDocs.Add(metaData.SubordinateHash, taxLine);
                }
            }

            return hashCodesToPrevDocs.Select(x => x.Value).ToList();
        }

        /// <summary>
        /// De-duplicates additional information by SubordinateHash, first one wins, numbering kept
        /// entries from 1.
        /// </summary>
        private IList<ICdsAdditionalInformation> GetUniqueAdditionalInformation(
            IEnumerable<ICdsAdditionalInformation> subordinates)
        {
            IDictionary<int, ICdsAdditionalInformation> hashCodesToPrevDocs = new Dictionary<int, ICdsAdditionalInformation>();
            var orderCounter = 1;

            foreach (var addInfo in subordinates)
            {
                var metaData = new AdditionalInformationMetaData();

                metaData.SetSubordinateItem(addInfo);

                if (!hashCodesToPrevDocs.ContainsKey(metaData.SubordinateHash))
                {
                    addInfo.Order = orderCounter++;
                    hashCodesToPrevDocs.Add(metaData.SubordinateHash, addInfo);
                }
            }

            return hashCodesToPrevDocs.Select(x => x.Value).ToList();
        }

        /// <summary>
        /// De-duplicates fiscal references by SubordinateHash, first one wins, numbering kept
        /// entries from 1.
        /// </summary>
        private IList<ICdsFiscalReference> GetUniqueFiscalReferences(
            IEnumerable<ICdsFiscalReference> subordinates)
        {
            IDictionary<int, ICdsFiscalReference> hashCodesToItems = new Dictionary<int, ICdsFiscalReference>();
            var orderCounter = 1;

            foreach (var item in subordinates)
            {
                var metaData = new AdditionalFiscalReferenceMetaData();

                metaData.SetSubordinateItem(item);

                if (!hashCodesToItems.ContainsKey(metaData.SubordinateHash))
                {
                    item.Order = orderCounter++;
                    hashCodesToItems.Add(metaData.SubordinateHash, item);
                }
            }

            return hashCodesToItems.Select(x => x.Value).ToList();
        }

        /// <summary>
        /// De-duplicates supply chain actors by SubordinateHash, first one wins, numbering kept
        /// entries from 1.
        /// </summary>
        private IList<ICdsSupplyChainActor> GetUniqueSupplyChainActors(
            IEnumerable<ICdsSupplyChainActor> subordinates)
        {
            IDictionary<int, ICdsSupplyChainActor> hashCodesToItems = new Dictionary<int, ICdsSupplyChainActor>();
            var orderCounter = 1;

            foreach (var item in subordinates)
            {
                var metaData = new AdditionalSupplyChainActorMetaData();

                metaData.SetSubordinateItem(item);

                if (!hashCodesToItems.ContainsKey(metaData.SubordinateHash))
                {
                    item.Order = orderCounter++;
                    hashCodesToItems.Add(metaData.SubordinateHash, item);
                }
            }

            return hashCodesToItems.Select(x => x.Value).ToList();
        }

        /// <summary>
        /// De-duplicates containers by SubordinateHash, first one wins, numbering kept entries from
        /// 1.
        /// </summary>
        private IList<ICdsContainer> GetUniqueContainers(
            IEnumerable<ICdsContainer> subordinates)
        {
            IDictionary<int, ICdsContainer> hashCodesToItems = new Dictionary<int, ICdsContainer>();
            var orderCounter = 1;

            foreach (var item in subordinates)
            {
                var metaData = new ContainerMetaData();

                metaData.SetSubordinateItem(item);

                if (!hashCodesToItems.ContainsKey(metaData.SubordinateHash))
                {
                    item.Order = orderCounter++;
                    hashCodesToItems.Add(metaData.SubordinateHash, item);
                }
            }

            return hashCodesToItems.Select(x => x.Value).ToList();
        }

        /// <summary>
        /// Returns null only when there is no non-null value, including for an empty input, so an
        /// all-null column stays null instead of becoming 0.
        /// </summary>
        private decimal? CalculateSumOfNullableDecimals(IEnumerable<decimal?> rows)
        {
            IList<decimal> nonNullDecimals = rows.Where(x => x != null).Select(x => x.Value).ToList();

            return !nonNullDecimals.Any() ? (decimal?)null : nonNullDecimals.Sum();
        }

        /// <summary>
        /// Copies each header field only when every header agrees on it. Distinct counts null as a
        /// value of its own, so all-null headers set null and mixed headers leave the field unset.
        /// Example: delivery terms CIF, CIF and FOB give two distinct values, so nothing is set.
        /// </summary>
        private void MapDeclarationHeaderData(IList<ICdsWorksheetHeaderData> associatedWorksheetHeaders, ICdsDeclaration declaration)
        {
            var distinctDeliveryTerms = associatedWorksheetHeaders.Select(x => x.DeliveryTerms).Distinct().ToList();
            if (distinctDeliveryTerms.Count == 1)
                declaration.DeliveryTerms = distinctDeliveryTerms.First();

            var distinctDeliveryTermsLocation = associatedWorksheetHeaders.Select(x => x.DeliveryTermsLocation).Distinct().ToList();
            if (distinctDeliveryTermsLocation.Count == 1)
                declaration.DeliveryTermsLocation = distinctDeliveryTermsLocation.First();

            // The location code is tried only when no text location was set, because headers
            // disagreed on it or all had it empty.
            if (string.IsNullOrEmpty(declaration.DeliveryTermsLocation))
            {
                var distinctDeliveryTermsLocationCode = associatedWorksheetHeaders.Select(x => x.DeliveryTermsLocode).Distinct().ToList();
                if (distinctDeliveryTermsLocationCode.Count == 1)
                    declaration.DeliveryTermsUnLocation = distinctDeliveryTermsLocationCode.First();
            }

            var warehouseIdentities = associatedWorksheetHeaders.Select(x => x.Warehouse).Distinct().ToList();
            if (warehouseIdentities.Count == 1)
                declaration.WarehouseIdentity = warehouseIdentities.First();

            MapTransportIdentifiers(declaration, associatedWorksheetHeaders);
        }

        /// <summary>
        /// Null or empty transport identities are ignored before counting. Headers with 'ABC', null
        /// and 'ABC' set 'ABC', while two different identities set nothing.
        /// </summary>
        private static void MapTransportIdentifiers(ICdsDeclaration declaration, IList<ICdsWorksheetHeaderData> associatedWorksheetHeaders)
        {
            var distinctTransportIds = associatedWorksheetHeaders
                .Where(y => !string.IsNullOrEmpty(y.TransportIdentity))
                .Select(x => x.TransportIdentity).Distinct().ToList();

            if (distinctTransportIds.Count != 1)
                return;

            // Only 'Cds Import', in any case, fills the arrival field; any other worksheet type
            // fills the departure field.
            if (associatedWorksheetHeaders.First().WorksheetType.Equals("Cds Import", StringComparison.OrdinalIgnoreCase))
            {
                declaration.TransportIdentityOnArrival = distinctTransportIds[0];
            }
            else
            {
                declaration.TransportIdentityOnDeparture = distinctTransportIds[0];
            }
        }

        /// <summary>
        /// Sets the invoice currency and total only when all items share one currency, with null
        /// counting as a currency. No items or mixed currencies leave both unset. The total adds
        /// item prices and skips nulls, so prices of 100, null and 40 give 140, and all-null prices
        /// give 0.
        /// </summary>
        private void MapHeaderCurrencyAndInvoiceTotal(ICdsDeclaration declaration)
        {
            IList<string> distinctItemCurrencies = declaration.DeclarationItems.Select(x => x.ItemPriceCurrency).Distinct().ToList();
            if (distinctItemCurrencies.Count > 1 || !distinctItemCurrencies.Any()) return;

            declaration.InvoiceCurrency = distinctItemCurrencies.First();
            declaration.InvoiceTotal = declaration.DeclarationItems.Where(x => x.ItemPrice != null).Sum(x => x.ItemPrice);
        }
    }
}
