/*
 * Rebuilds a declaration's items from worksheet rows that are already grouped, with one item per
 * group. Build first copies the previous documents and packages of the first existing item, clears
 * the items, and then fills each new item: shared values first, then export or import values
 * chosen by the declaration type. Once all items exist, it sets header fields from them: currency,
 * invoice total, warehouse premises and site, optional insurance, and the clearing of header
 * parties. Codes are resolved through the lookup service, and the tariff client is created on
 * first use. The copied lists are instance fields that are only ever appended to, so this instance
 * replays them into every item it builds later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;

namespace CYRETIX.Sequoia.WorksheetService.WorksheetImpl
{
    public class DeclarationBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IWorksheetDataProvider m_DataProvider;

        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Filled on first use by the CustomsTariffServiceClient property, so the factory is only
        /// asked for a tariff client when supplementary units are actually needed.
        /// </summary>
        private ICustomsTariffServiceClient m_CustomsTariffServiceClient;

        /// <summary>
        /// Snapshot of the first existing item's previous documents and packages, taken before the
        /// items are cleared. It is replayed into every new item.
        /// </summary>
        private readonly List<OldPreviousDocument> m_ExistingPreviousDocuments = new List<OldPreviousDocument>();
        private readonly List<OldPackage> m_ExitingPackages = new List<OldPackage>();

        /// <summary>
        /// Asks the factory once and then returns the same client on every later read.
        /// </summary>
        private ICustomsTariffServiceClient CustomsTariffServiceClient
        {
            get
            {
                if (m_CustomsTariffServiceClient == null)
                {
                    m_CustomsTariffServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsTariffServiceClient>();
                }

                return m_CustomsTariffServiceClient;
            }
        }

        public DeclarationBuilder(
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService lookupService,
            IWorksheetDataProvider dataProvider,
            IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_DataProvider = dataProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// Precondition: groupedItemRows must hold at least one group, and every group must hold at
        /// least one row. An empty outer list fails at the currency lookup, and an empty group
        /// fails at First() in BuildItem. Items are numbered from 1 in group order, so three groups
        /// give items 1, 2 and 3.
        /// </summary>
        public void Build(IGbDeclaration declaration, List<List<IWorksheetRow>> groupedItemRows)
        {
            // Only the first item's documents and packages are kept. This must happen before
            // RemoveExistingItems, because afterwards nothing remains to copy.
            if (declaration.Items.Count > 0)
            {
                StoreCurrentItemDetails(declaration.Items[0]);
            }

            RemoveExistingItems(declaration);

            var itemNumber = 0;
            foreach (var transitionalRows in groupedItemRows)
            {
                itemNumber++;
                var item = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationItem>();
                item.Id = GuidComb.NewComb();
                // Parent must be set before BuildItem, because every step below casts item.Parent
                // back to the declaration to read its type.
                item.Parent = declaration;
                item.ItemNumber = itemNumber;
                declaration.Items.Add(item);
                BuildItem(item, transitionalRows);
            }

            // The header currency comes only from the first row of the first group; the Currency
            // values on all other rows are ignored.
            declaration.InvoiceAmountCurrency = m_LookupService.GetSingleLookup<ICurrencyLookup>("Code = '{0}'", groupedItemRows[0][0].Currency);

            // Order matters here. The insurance calculation reads the InvoiceAmount computed here,
            // and it needs the header consignee, which SanitiseHeaderParties may set to null. So
            // insurance must run before parties are sanitised.
            RecalculateHeaderTotal(declaration);
            AddWarehouseDetails(declaration, groupedItemRows);
            CalculateInsuranceAmountAndCurrency(declaration);
            SanitiseHeaderParties(declaration);
        }

        /// <summary>
        /// Sets insurance as a percentage of the invoice amount, but only for declaration types
        /// IFD, ISD and ISW. Every other guard must also pass: a consignee short code, an invoice
        /// currency, a non-zero invoice amount, a value build-up, an item with valuation adjustment
        /// A or F, a matching account, and account defaults that enable auto-insurance with a
        /// percentage that is not negative. If any guard fails, the method returns and leaves the
        /// build-up unchanged.
        /// </summary>
        private void CalculateInsuranceAmountAndCurrency(IGbDeclaration declaration)
        {
            if (!declaration.DeclarationType.Code.Equals("IFD", StringComparison.InvariantCultureIgnoreCase) &&
                !declaration.DeclarationType.Code.Equals("ISD", StringComparison.InvariantCultureIgnoreCase) &&
                !declaration.DeclarationType.Code.Equals("ISW", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            if (string.IsNullOrEmpty(declaration.Consignee?.ShortCode))
            {
                return;
            }

            if (declaration.InvoiceAmountCurrency == null)
            {
                return;
            }

            if (declaration.InvoiceAmount == null || declaration.InvoiceAmount == decimal.Zero)
            {
                return;
            }

            if (declaration.ValueBuildUp == null)
            {
                return;
            }

            // Items only get a ValuationAdjustmentCode in PopulateImportValues, and only for
            // non-SFD types. For any other item, this check finds nothing and insurance is
            // skipped.
            if (!declaration.Items.Any(x => x.ValuationAdjustmentCode != null && (x.ValuationAdjustmentCode.Code == "A" || x.ValuationAdjustmentCode.Code == "F")))
            {
                return;
            }

            var account = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("ShortCode = '{0}'", declaration.Consignee.ShortCode));

            if (account == null)
            {
                return;
            }

            // The declaration service client is fetched from the factory on each call; it is not
            // cached like the tariff client.
            var declarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            var defaultData = declarationServiceClient.GetDeclarationDefaultData(account.Id, m_DomainEntitiesProvider);

            if (defaultData == null || defaultData.AutoAddInsurancePercentage != true)
            {
                return;
            }

            // A percentage of zero passes this check and sets the insurance amount to 0.
            if (defaultData.InsurancePercentage == null || defaultData.InsurancePercentage < decimal.Zero)
            {
                return;
            }

            var insurancePercentage = defaultData.InsurancePercentage.Value;
            var invoiceAmount = declaration.InvoiceAmount.Value;

            // Example: an invoice amount of 2000 with a percentage of 1.5 gives 2000 * (1.5 / 100)
            // = 30, in the invoice currency.
            declaration.ValueBuildUp.InsuranceAmount = (invoiceAmount * (insurancePercentage / 100));
            declaration.ValueBuildUp.InsuranceCurrency = declaration.InvoiceAmountCurrency;
        }

        /// <summary>
        /// If any item carries a consignee or consignor with a non-empty name, the matching header
        /// party is set to null. The parties are then held only at item level. A party that has a
        /// TID but no name does not trigger this.
        /// </summary>
        private void SanitiseHeaderParties(IGbDeclaration declaration)
        {
            if (declaration.Items.Any(x => x.Consignee != null && !string.IsNullOrEmpty(x.Consignee.Name)))
            {
                declaration.Consignee = null;
            }

            if (declaration.Items.Any(x => x.Consignor != null && !string.IsNullOrEmpty(x.Consignor.Name)))
            {
                declaration.Consignor = null;
            }
        }

        /// <summary>
        /// Any exception in this step is logged and swallowed, so a warehouse lookup failure never
        /// stops Build. Whatever was assigned before the failure stays on the declaration.
        /// </summary>
        private void AddWarehouseDetails(IGbDeclaration declaration, List<List<IWorksheetRow>> groupedItemRows)
        {
            try
            {
                var warehouseIdentity = GetWarehouseIdentity(groupedItemRows);

                // No single agreed warehouse identity across the worksheet headers, so the
                // declaration's premises and site are left as they are.
                if (string.IsNullOrEmpty(warehouseIdentity.WarehouseIdentity))
                {
                    return;
                }

                var premises = AddWarehousePremises(warehouseIdentity);
                // If the warehouse code is not found, the premises stay unchanged and no site
                // lookup is made.
                if (premises != null)
                {
                    declaration.Premises = premises;

                    if (!string.IsNullOrEmpty(warehouseIdentity.WarehouseSite))
                    {
                        AddWarehouseSite(declaration, warehouseIdentity);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred when setting warehouse details").Exception(ex));
            }
        }

        /// <summary>
        /// Builds a new party with a comb Guid from the warehouse lookup, using the warehouse code
        /// as the trader identity number. It returns null when the code is not found.
        /// </summary>
        private IGbDeclarationParty AddWarehousePremises(WarehouseDetail warehouseIdentity)
        {
            var warehouse = m_LookupService.GetSingleLookup<IWarehousePremisesLookup>("Code = '{0}'", warehouseIdentity.WarehouseIdentity);

            if (warehouse != null)
            {
                var premises = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>(GuidComb.NewComb());
                premises.TraderIdentityNumber = warehouse.Code;
                premises.Name = warehouse.Name;

                return premises;
            }

            return null;
        }

        /// <summary>
        /// Reads the worksheet headers behind all rows in all groups. A warehouse identity is
        /// returned only when exactly one distinct non-empty value exists, and a site only when, in
        /// addition, exactly one distinct non-empty site exists. Example: headers with "W1", "W1"
        /// and "" give W1; "W1" and "W2" give nothing. Distinct uses the default string comparer,
        /// so "W1" and "w1" count as two.
        /// </summary>
        private WarehouseDetail GetWarehouseIdentity(List<List<IWorksheetRow>> groupedItemRows)
        {
            var worksheetHeaderIds = groupedItemRows.SelectMany(x => x.Select(y => y.WorksheetHeaderId)).Distinct().ToList();
            var worksheetHeaders = m_DataProvider.GetWorksheetHeadersByIdentifiers(worksheetHeaderIds);

            var warehouseDetail = new WarehouseDetail();

            var warehouseIdentities = worksheetHeaders.Where(x => !string.IsNullOrEmpty(x.WarehouseIdentity)).Select(x => x.WarehouseIdentity).Distinct().ToList();

            if (warehouseIdentities.Count == 1)
            {
                warehouseDetail.WarehouseIdentity = warehouseIdentities[0];

                var warehouseSites = worksheetHeaders.Where(x => !string.IsNullOrEmpty(x.WarehouseSite)).Select(x => x.WarehouseSite).Distinct().ToList();
                if (warehouseSites.Count == 1)
                {
                    warehouseDetail.WarehouseSite = warehouseSites[0];
                }
            }

            return warehouseDetail;
        }

        /// <summary>
        /// The lookup needs both the site short code and the warehouse identity. Its result is
        /// assigned as returned, whether or not it matched.
        /// </summary>
        private void AddWarehouseSite(IGbDeclaration declaration, WarehouseDetail warehouseIdentity)
        {
            declaration.WarehouseSite = m_LookupService.GetSingleLookup<IWarehouseSiteLookup>(
                "ShortCode = '{0}' AND WarehouseAuthorisation = '{1}'",
                warehouseIdentity.WarehouseSite,
                warehouseIdentity.WarehouseIdentity);
        }

        /// <summary>
        /// The invoice amount is the sum of item prices, ignoring items with no price. Item prices
        /// 10, null and 5.5 give 15.5. If no item has a price, the amount becomes null rather than
        /// zero, and that null then stops the insurance calculation.
        /// </summary>
        private void RecalculateHeaderTotal(IGbDeclaration declaration)
        {
            decimal? invoiceAmount = null;
            var items = declaration.Items.Where(item => item.ItemPrice != null).ToArray();

            if (items.Any())
            {
                invoiceAmount = items.Sum(x => x.ItemPrice ?? decimal.Zero);
            }

            declaration.InvoiceAmount = invoiceAmount;
        }

        /// <summary>
        /// The first row of the group supplies every single-valued field, while masses, quantities,
        /// price, documents and statements are taken from all rows. The export or import branch
        /// follows DeclarationType.IsExport.
        /// </summary>
        private void BuildItem(IGbDeclarationItem item, List<IWorksheetRow> transitionalRows)
        {
            var rowToApply = transitionalRows.First();
            PopulateCommonValues(item, rowToApply, transitionalRows);

            var declaration = (IGbDeclaration)item.Parent;
            if (declaration.DeclarationType.IsExport)
            {
                PopulateExportValues(item, rowToApply, declaration);
            }
            else
            {
                PopulateImportValues(item, rowToApply, declaration);
            }
        }

        private void PopulateExportValues(IGbDeclarationItem item, IWorksheetRow rowToApply, IGbDeclaration declaration)
        {
            // Dispatch and destination are looked up even when the row value is empty; the lookup
            // result, which may be no match, is assigned.
            item.DispatchCountry = GetCountry(rowToApply.DispatchCountry);
            item.DestinationCountry = GetCountry(rowToApply.DestinationCountry);

            // ELP and ESP items get no origin country.
            if (!declaration.DeclarationType.Code.Equals("ELP", StringComparison.InvariantCultureIgnoreCase) &&
                !declaration.DeclarationType.Code.Equals("ESP", StringComparison.InvariantCultureIgnoreCase))
            {
                item.OriginCountry = GetCountry(rowToApply.OriginCountry);
            }

            // ESD items get no dangerous goods code.
            if (declaration.DeclarationType.Code.Equals("ESD", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            item.UnDangerousGoods = rowToApply.UnDangerousGoodsCode;
        }

        private void PopulateImportValues(IGbDeclarationItem item, IWorksheetRow rowToApply, IGbDeclaration declaration)
        {
            // SFD items get none of the import fields: no tax lines, quota, preference, valuation
            // or origin.
            if (declaration.DeclarationType.Code.Equals("SFD", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            // ISD items skip tax lines, but the other import fields are still set.
            if (!declaration.DeclarationType.Code.Equals("ISD", StringComparison.InvariantCultureIgnoreCase))
            {
                AddTaxlines(item, rowToApply);
            }

            item.QuotaNumber = rowToApply.QuotaOrderNumber;
            // This depends on CustomsProcedureCode, which PopulateCommonValues has already set on
            // the item, so the two calls must stay in this order.
            item.PreferenceCode = GetPreferenceCode(rowToApply.PreferenceCode, item.CustomsProcedureCode);
            item.ValuationMethod = GetValuationMethod(rowToApply.ValuationMethodCode);
            SetValuationAdjustment(item, rowToApply);
            item.OriginCountry = GetCountry(rowToApply.OriginCountry);
        }

        /// <summary>
        /// The steps run in order. The replayed original documents and packages go in first, so the
        /// commercial invoice check and the package matching that follow can find them and skip or
        /// update them rather than add duplicates.
        /// </summary>
        private void PopulateCommonValues(IGbDeclarationItem item, IWorksheetRow firstRow, IList<IWorksheetRow> transitionalRows)
        {
            AddOriginalPreviousDocuments(item);
            AddOriginalPackages(item);
            AddCommercialInvoicePreviousDocument(item, firstRow);
            AddPackagesAndMarks(item, transitionalRows);
            AddParties(item, firstRow);

            if (firstRow.GoodsDescription != null)
            {
                item.GoodsDescription = firstRow.GoodsDescription.ToUpper();
            }

            item.CustomsProcedureCode = firstRow.CustomsProcedureCode;

            // Missing net masses count as zero. Rows with 1.2, null and 0.8 give 2.0; a total of
            // zero leaves NetMass unset.
            var netMass = transitionalRows.Sum(x => x.ItemNetMass ?? decimal.Zero);
            if (netMass > decimal.Zero)
            {
                item.NetMass = netMass;
            }

            // This runs before the SFD return, so SFD items still get a commodity code and
            // supplementary units.
            AddCommodityCode(item, transitionalRows);

            var declaration = (IGbDeclaration)item.Parent;
            // For SFD, building stops here. Gross mass, statistical value, item price, documents,
            // statements, previous documents from rows and the third quantity fallback are all
            // skipped.
            if (declaration.DeclarationType.Code.Equals("SFD", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            var grossMass = transitionalRows.Sum(x => x.ItemGrossMass ?? decimal.Zero);
            if (grossMass > decimal.Zero)
            {
                item.GrossMass = grossMass;
            }

            var statisticalValue = transitionalRows.Sum(x => x.ItemStatisticalValue ?? decimal.Zero);
            if (statisticalValue > decimal.Zero)
            {
                item.StatisticalValue = statisticalValue;
            }

            // Each row adds UnitPrice * Quantity when both are set; otherwise it adds TotalValue;
            // a row with neither adds nothing. Example: a row with unit price 2.5 and quantity 4,
            // then a row with a total of 7, gives 17. The price stays null if no row contributes.
            decimal? itemPrice = null;

            foreach (var row in transitionalRows)
            {
                if (row.UnitPrice.HasValue && row.Quantity.HasValue)
                {
                    itemPrice = itemPrice == null ? row.UnitPrice * row.Quantity : itemPrice + (row.UnitPrice * row.Quantity);
                }
                else if (row.TotalValue.HasValue)
                {
                    itemPrice = itemPrice == null ? row.TotalValue : itemPrice + row.TotalValue;
                }

                // Each row has up to five document slots; AddDocument skips duplicates and codes
                // or statuses it cannot resolve.
                if (!string.IsNullOrEmpty(row.DocumentCode))
                {
                    AddDocument(item, row.DocumentCode, row.DocumentStatus, row.DocumentReference);
                }

                if (!string.IsNullOrEmpty(row.DocumentCode2))
                {
                    AddDocument(item, row.DocumentCode2, row.DocumentStatus2, row.DocumentReference2);
                }

                if (!string.IsNullOrEmpty(row.DocumentCode3))
                {
                    AddDocument(item, row.DocumentCode3, row.DocumentStatus3, row.DocumentReference3);
                }

                if (!string.IsNullOrEmpty(row.DocumentCode4))
                {
                    AddDocument(item, row.DocumentCode4, row.DocumentStatus4, row.DocumentReference4);
                }

                if (!string.IsNullOrEmpty(row.DocumentCode5))
                {
                    AddDocument(item, row.DocumentCode5, row.DocumentStatus5, row.DocumentReference5);
                }

                AddAiStatements(item, row);

                // Previous documents are read from every row in the group, not only the first;
                // repeats are removed by AddPreviousDocument.
                AddPreviousDocuments(item, row);
            }

            item.ItemPrice = itemPrice;

            // This is a fallback only. If SetSupplementaryUnits already set a third quantity from
            // the summed rows, the first row's value is not used.
            if (firstRow.ItemThirdQuantity.HasValue && item.ThirdQuantity == null)
            {
                item.ThirdQuantity = firstRow.ItemThirdQuantity;
            }
        }

        /// <summary>
        /// Checks up to three previous document slots. A slot is used when any one of class, type
        /// or reference is filled.
        /// </summary>
        private void AddPreviousDocuments(IGbDeclarationItem item, IWorksheetRow firstRow)
        {
            if (!string.IsNullOrEmpty(firstRow.PreviousDocument1Class) || !string.IsNullOrEmpty(firstRow.PreviousDocument1Type) || !string.IsNullOrEmpty(firstRow.PreviousDocument1Reference))
            {
                AddPreviousDocument(item, firstRow.PreviousDocument1Class, firstRow.PreviousDocument1Type, firstRow.PreviousDocument1Reference);
            }

            if (!string.IsNullOrEmpty(firstRow.PreviousDocument2Class) || !string.IsNullOrEmpty(firstRow.PreviousDocument2Type) || !string.IsNullOrEmpty(firstRow.PreviousDocument2Reference))
            {
                AddPreviousDocument(item, firstRow.PreviousDocument2Class, firstRow.PreviousDocument2Type, firstRow.PreviousDocument2Reference);
            }

            if (!string.IsNullOrEmpty(firstRow.PreviousDocument3Class) || !string.IsNullOrEmpty(firstRow.PreviousDocument3Type) || !string.IsNullOrEmpty(firstRow.PreviousDocument3Reference))
            {
                AddPreviousDocument(item, firstRow.PreviousDocument3Class, firstRow.PreviousDocument3Type, firstRow.PreviousDocument3Reference);
            }
        }

        /// <summary>
        /// Adds a previous document unless the item already holds exactly nine, or an existing
        /// document has the same class, type and reference. A class or type that is empty is not
        /// looked up and stays null. The new entity is added to the collection before its fields
        /// are set.
        /// </summary>
        private void AddPreviousDocument(IGbDeclarationItem item, string documentClass, string documentType, string reference)
        {
            if (item.PreviousDocuments.Count == 9)
            {
                return;
            }

            foreach (var document in item.PreviousDocuments)
            {
                if (!CheckPreviousDocument(document, documentClass, documentType, reference))
                {
                    return;
                }
            }

            var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPreviousDocument>();
            item.PreviousDocuments.Add(entity);

            if (!string.IsNullOrEmpty(documentClass))
            {
                entity.Class = GetPreviousDocumentClass(documentClass);
            }

            if (!string.IsNullOrEmpty(documentType))
            {
                entity.Type = GetPreviousDocumentType(documentType);
            }

            entity.Reference = reference;
        }

        /// <summary>
        /// Returns false to mean "duplicate". That requires class code, type code and reference all
        /// to match, ignoring case. A stored document with an empty reference, class or type never
        /// counts as a duplicate.
        /// </summary>
        private bool CheckPreviousDocument(IGbDeclarationPreviousDocument document, string documentClass, string documentType, string reference)
        {
            if (document.Class != null && !string.IsNullOrEmpty(documentClass) && documentClass.Equals(document.Class.Code, StringComparison.InvariantCultureIgnoreCase) &&
                document.Type != null && !string.IsNullOrEmpty(documentType) && documentType.Equals(document.Type.Code, StringComparison.InvariantCultureIgnoreCase) &&
                !string.IsNullOrEmpty(document.Reference) && document.Reference.Equals(reference, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A party is created when either its TID or its name is filled, and it replaces any party
        /// already on the item. The country is looked up by ISO code even when empty.
        /// </summary>
        private void AddParties(IGbDeclarationItem item, IWorksheetRow firstRow)
        {
            if (!string.IsNullOrEmpty(firstRow.ConsignorTid) || !string.IsNullOrEmpty(firstRow.ConsignorName))
            {
                var consignorParty = item.Consignor = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>();
                consignorParty.TraderIdentityNumber = firstRow.ConsignorTid;
                consignorParty.Name = firstRow.ConsignorName;
                consignorParty.Street = firstRow.ConsignorStreet;
                consignorParty.City = firstRow.ConsignorCity;
                consignorParty.PostCode = firstRow.ConsignorPostCode;
                consignorParty.CountryCode = GetCountry(firstRow.ConsignorCountry);
            }

            if (!string.IsNullOrEmpty(firstRow.ConsigneeTid) || !string.IsNullOrEmpty(firstRow.ConsigneeName))
            {
                var consigneeParty = item.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>();
                consigneeParty.TraderIdentityNumber = firstRow.ConsigneeTid;
                consigneeParty.Name = firstRow.ConsigneeName;
                consigneeParty.Street = firstRow.ConsigneeStreet;
                consigneeParty.City = firstRow.ConsigneeCity;
                consigneeParty.PostCode = firstRow.ConsigneePostCode;
                consigneeParty.CountryCode = GetCountry(firstRow.ConsigneeCountry);
            }
        }

        private void SetValuationAdjustment(IGbDeclarationItem item, IWorksheetRow rowToApply)
        {
            if (string.IsNullOrEmpty(rowToApply.ValuationAdjustmentCode))
            {
                return;
            }

            // The code is upper-cased before the lookup, and the result is assigned even if
            // nothing matched. The percentage is copied only when the row has one.
            item.ValuationAdjustmentCode = m_LookupService.GetSingleLookup<IValuationAdjustmentCodeLookup>("Code = '{0}'", rowToApply.ValuationAdjustmentCode.ToUpper());

            if (rowToApply.ValuationAdjustmentPercentage.HasValue)
            {
                item.ValuationAdjustmentPercent = rowToApply.ValuationAdjustmentPercentage.Value;
            }
        }

        /// <summary>
        /// An empty code returns null without a lookup.
        /// </summary>
        private IValuationMethodLookup GetValuationMethod(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            return m_LookupService.GetSingleLookup<IValuationMethodLookup>("Code = '{0}'", code);
        }

        private IPreviousDocumentClassLookup GetPreviousDocumentClass(string code)
        {
            return m_LookupService.GetSingleLookup<IPreviousDocumentClassLookup>("Code = '{0}'", code);
        }

        private IPreviousDocumentTypeLookup GetPreviousDocumentType(string code)
        {
            return m_LookupService.GetSingleLookup<IPreviousDocumentTypeLookup>("Code = '{0}'", code);
        }

        /// <summary>
        /// Countries are matched on IsoCode, not on Code like the other lookups.
        /// </summary>
        private ICountryLookup GetCountry(string countryCode)
        {
            return m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", countryCode);
        }

        /// <summary>
        /// An empty preference gives null. Otherwise the preference is looked up only when the CPC
        /// is not found or when it requires a preference; a CPC that exists and does not require
        /// one drops the preference.
        /// </summary>
        private IPreferenceCodeLookup GetPreferenceCode(string preferenceCode, string cpcCode)
        {
            if (string.IsNullOrEmpty(preferenceCode))
            {
                return null;
            }

            var cpc = m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", cpcCode);
            if (cpc == null || cpc.IsPreferenceRequired)
            {
                return m_LookupService.GetSingleLookup<IPreferenceCodeLookup>("Code = '{0}'", preferenceCode);
            }

            return null;
        }

        /// <summary>
        /// The commodity and additional codes come from the first row only. The quantities are
        /// summed over all rows with Enumerable.Sum, which skips nulls and yields 0 rather than
        /// null when none are set.
        /// </summary>
        private void AddCommodityCode(IGbDeclarationItem item, IList<IWorksheetRow> transitionalRows)
        {
            var firstRow = transitionalRows.First();

            if (string.IsNullOrEmpty(firstRow.CommodityCode))
            {
                return;
            }

            item.CommodityCode = firstRow.CommodityCode;
            SetSupplementaryUnits(item, firstRow.CommodityCode, transitionalRows.Sum(x => x.Quantity), transitionalRows.Sum(x => x.ItemThirdQuantity));

            if (!string.IsNullOrEmpty(firstRow.CommodityAdditionalCode))
            {
                item.FirstAdditionalCode = firstRow.CommodityAdditionalCode;
            }
        }

        /// <summary>
        /// Codes shorter than 8 characters are skipped. For exports, the code is padded with zeros
        /// to 10 characters, so "84713000" becomes "8471300000". If the tariff defines a second
        /// quantity unit, the summed quantity becomes SupplementaryUnits, with 0 stored as null. If
        /// it defines a third unit, the summed third quantity is copied.
        /// </summary>
        private void SetSupplementaryUnits(IGbDeclarationItem item, string commodityCode, decimal? quantity, decimal? thirdQuantity)
        {
            if (string.IsNullOrEmpty(commodityCode) || commodityCode.Length < 8)
            {
                return;
            }

            if (((IGbDeclaration)item.Parent).DeclarationType.IsExport)
            {
                commodityCode = commodityCode.PadRight(10, '0');
            }

            var supplementaryUnits = GetCommoditySupplementaryUnits(commodityCode);
            if (supplementaryUnits != null && supplementaryUnits.Length != 0 && !string.IsNullOrEmpty(supplementaryUnits[0]) && quantity.HasValue)
            {
                if (quantity.Value == decimal.Zero)
                {
                    item.SupplementaryUnits = null;
                }
                else
                {
                    item.SupplementaryUnits = quantity.Value;
                }
            }

            if (supplementaryUnits != null && supplementaryUnits.Length > 1 && !string.IsNullOrEmpty(supplementaryUnits[1]) && thirdQuantity.HasValue)
            {
                item.ThirdQuantity = thirdQuantity.Value;
            }
        }

        /// <summary>
        /// Always returns a two-element array of second and third quantity units, with null entries
        /// when the response or its units are missing. Errors are logged and rethrown; nothing on
        /// the path back to Build catches them, so a tariff failure stops the whole build.
        /// </summary>
        private string[] GetCommoditySupplementaryUnits(string commodityCode)
        {
            try
            {
                var returnUnits = new string[2];

                var response = CustomsTariffServiceClient.GetCommoditySupplementaryUnits(new GetCommoditySupplementaryUnitsRequest { CommodityCode = commodityCode });

                if (response == null)
                {
                    return returnUnits;
                }

                var commoditySupplementaryUnits = response.CommoditySupplementaryUnits;
                if (commoditySupplementaryUnits != null)
                {
                    var additionalSupplementaryUnits = CommoditySupplementaryUnitsDtoMapper.ToDomain(commoditySupplementaryUnits, m_DomainEntitiesProvider);
                    if (additionalSupplementaryUnits != null)
                    {
                        returnUnits[0] = additionalSupplementaryUnits.SecondQuantityUnits;
                        returnUnits[1] = additionalSupplementaryUnits.ThirdQuantityUnits;
                    }
                }

                return returnUnits;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unable to get commodity supplementary units").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// VAT is added before duty. Each is added at most once per type and rate pair.
        /// </summary>
        private void AddTaxlines(IGbDeclarationItem item, IWorksheetRow rowToApply)
        {
            AddVatTaxline(item, rowToApply);
            AddDutyTaxline(item, rowToApply);
        }

        /// <summary>
        /// Needs both a duty rate and a duty type. If either lookup fails, or the item already has
        /// that type and rate, AddTaxline returns null and nothing more is done.
        /// </summary>
        private void AddDutyTaxline(IGbDeclarationItem item, IWorksheetRow rowToApply)
        {
            if (string.IsNullOrEmpty(rowToApply.DutyRate) || string.IsNullOrEmpty(rowToApply.DutyType))
            {
                return;
            }

            var taxType = m_LookupService.GetSingleLookup<ITaxTypeLookup>("Code = '{0}'", rowToApply.DutyType);
            var taxRate = m_LookupService.GetSingleLookup<ITaxRateLookup>("Code = '{0}'", rowToApply.DutyRate);
            var taxLine = AddTaxline(item, taxType, taxRate);

            if (taxLine == null)
            {
                return;
            }

            // Rates coded Z or E get no payment method; the code is trimmed and compared ignoring
            // case.
            if (!taxLine.TaxRate.Code.Trim().Equals("Z", StringComparison.InvariantCultureIgnoreCase) &&
                !taxLine.TaxRate.Code.Trim().Equals("E", StringComparison.InvariantCultureIgnoreCase))
            {
                taxLine.MethodOfPayment = GetTaxPaymentMethod(item.Parent as IGbDeclaration);
            }

            // An override is applied only for tax types starting with A, and only when the row has
            // both an amount and an override code that resolves.
            if (taxType.Code.StartsWith("A", StringComparison.InvariantCultureIgnoreCase))
            {
                if (rowToApply.TaxAmount.HasValue && !string.IsNullOrEmpty(rowToApply.TaxRateOverrideCode))
                {
                    var taxOverrideCode = m_LookupService.GetSingleLookup<ITaxOverrideCodeLookup>("Code = '{0}'", rowToApply.TaxRateOverrideCode);
                    if (taxOverrideCode != null)
                    {
                        taxLine.OverrideCode = taxOverrideCode;
                        taxLine.Amount = rowToApply.TaxAmount;
                    }
                }
            }
        }

        /// <summary>
        /// VAT always uses tax type B00, with the rate taken from the row. The override rules match
        /// the duty ones, but use the VAT amount and VAT override code.
        /// </summary>
        private void AddVatTaxline(IGbDeclarationItem item, IWorksheetRow rowToApply)
        {
            if (string.IsNullOrEmpty(rowToApply.VatRate))
            {
                return;
            }

            var taxType = m_LookupService.GetSingleLookup<ITaxTypeLookup>("Code = 'B00'");
            var taxRate = m_LookupService.GetSingleLookup<ITaxRateLookup>("Code = '{0}'", rowToApply.VatRate);
            var taxLine = AddTaxline(item, taxType, taxRate);

            if (taxLine == null)
            {
                return;
            }

            if (!taxLine.TaxRate.Code.Trim().Equals("Z", StringComparison.InvariantCultureIgnoreCase) &&
                !taxLine.TaxRate.Code.Trim().Equals("E", StringComparison.InvariantCultureIgnoreCase))
            {
                taxLine.MethodOfPayment = GetTaxPaymentMethod(item.Parent as IGbDeclaration);
            }

            if (taxType.Code.StartsWith("B", StringComparison.InvariantCultureIgnoreCase))
            {
                if (rowToApply.VatAmount.HasValue && !string.IsNullOrEmpty(rowToApply.VatRateOverrideCode))
                {
                    var taxOverrideCode = m_LookupService.GetSingleLookup<ITaxOverrideCodeLookup>("Code = '{0}'", rowToApply.VatRateOverrideCode);
                    if (taxOverrideCode != null)
                    {
                        taxLine.OverrideCode = taxOverrideCode;
                        taxLine.Amount = rowToApply.VatAmount;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when either lookup is missing, or when a tax line with the same type and
        /// rate codes, ignoring case, already exists. An existing line is never returned or
        /// updated. When DefaultIfEmpty().FirstOrDefault() finds no match, it yields null.
        /// </summary>
        private IGbDeclarationTaxline AddTaxline(IGbDeclarationItem item, ITaxTypeLookup taxType, ITaxRateLookup taxRate)
        {
            if (taxType == null || taxRate == null)
            {
                return null;
            }

            var taxLine = item.TaxLines.Where(taxline => taxline.TaxType != null && taxline.TaxRate != null && taxline.TaxType.Code.Equals(taxType.Code, StringComparison.InvariantCultureIgnoreCase) && taxline.TaxRate.Code.Equals(taxRate.Code, StringComparison.InvariantCultureIgnoreCase)).DefaultIfEmpty().FirstOrDefault();
            if (taxLine != null)
            {
                return null;
            }

            var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationTaxline>();
            item.TaxLines.Add(entity);
            entity.TaxType = taxType;
            entity.TaxRate = taxRate;

            return entity;
        }

        /// <summary>
        /// Payment method D when the declaration has no first deferment prefix, and F when it has
        /// one.
        /// </summary>
        private ITaxPaymentMethodLookup GetTaxPaymentMethod(IGbDeclaration declaration)
        {
            return m_LookupService.GetSingleLookup<ITaxPaymentMethodLookup>("Code = '{0}'", string.IsNullOrEmpty(declaration.FirstDefermentPrefix) ? "D" : "F");
        }

        /// <summary>
        /// A code that is empty after trimming is skipped. The status is looked up even when empty,
        /// and both the code and the status must resolve. A duplicate needs the same code and
        /// status, ignoring case, and a reference that is exactly equal, including case.
        /// </summary>
        private void AddDocument(IGbDeclarationItem item, string worksheetRowDocumentCode, string worksheetRowDocumentStatus, string worksheetRowDocumentReference)
        {
            if (string.IsNullOrEmpty(worksheetRowDocumentCode?.Trim()))
            {
                return;
            }

            var documentCode = m_LookupService.GetSingleLookup<IDocumentCodeLookup>("Code = '{0}'", worksheetRowDocumentCode);
            var documentStatus = m_LookupService.GetSingleLookup<IDocumentStatusLookup>("Code = '{0}'", worksheetRowDocumentStatus);

            if (documentCode == null || documentStatus == null)
            {
                return;
            }

            var existingDocument = item.Documents.Where(document => document.Code != null && documentCode.Code.Equals(document.Code.Code, StringComparison.InvariantCultureIgnoreCase) == true &&
                document.Status != null && documentStatus.Code.Equals(document.Status.Code, StringComparison.InvariantCultureIgnoreCase) &&
                document.Reference == worksheetRowDocumentReference).DefaultIfEmpty().FirstOrDefault();
            if (existingDocument != null)
            {
                return;
            }

            var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationDocument>();
            entity.Code = documentCode;
            entity.Status = documentStatus;
            entity.Reference = worksheetRowDocumentReference;
            item.Documents.Add(entity);
        }

        /// <summary>
        /// Up to five statement slots per row; slots that are null or whitespace are skipped.
        /// </summary>
        private void AddAiStatements(IGbDeclarationItem item, IWorksheetRow rowToApply)
        {
            if (rowToApply.AiStatementCode != null && !string.IsNullOrEmpty(rowToApply.AiStatementCode.Trim()))
            {
                AddNewAiStatementLine(item, rowToApply.AiStatementCode, rowToApply.AiStatementText);
            }

            if (rowToApply.AiStatementCode2 != null && !string.IsNullOrEmpty(rowToApply.AiStatementCode2.Trim()))
            {
                AddNewAiStatementLine(item, rowToApply.AiStatementCode2, rowToApply.AiStatementText2);
            }

            if (rowToApply.AiStatementCode3 != null && !string.IsNullOrEmpty(rowToApply.AiStatementCode3.Trim()))
            {
                AddNewAiStatementLine(item, rowToApply.AiStatementCode3, rowToApply.AiStatementText3);
            }

            if (rowToApply.AiStatementCode4 != null && !string.IsNullOrEmpty(rowToApply.AiStatementCode4.Trim()))
            {
                AddNewAiStatementLine(item, rowToApply.AiStatementCode4, rowToApply.AiStatementText4);
            }

            if (rowToApply.AiStatementCode5 != null && !string.IsNullOrEmpty(rowToApply.AiStatementCode5.Trim()))
            {
                AddNewAiStatementLine(item, rowToApply.AiStatementCode5, rowToApply.AiStatementText5);
            }
        }

        /// <summary>
        /// The code must resolve. A statement counts as a duplicate when its code matches ignoring
        /// case and its text is exactly equal, so the same code with different text is added again.
        /// </summary>
        private void AddNewAiStatementLine(IGbDeclarationItem item, string aiStatementCodeValue, string aiStatementTextValue)
        {
            var aiStatementCode = m_LookupService.GetSingleLookup<IAiStatementCodeLookup>("Code = '{0}'", aiStatementCodeValue);
            if (aiStatementCode == null)
            {
                return;
            }

            var existingStatement = item.AiStatements.Any(x => aiStatementCode.Code.Equals(x.Code.Code, StringComparison.InvariantCultureIgnoreCase) && x.Text == aiStatementTextValue);
            if (existingStatement)
            {
                return;
            }

            var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationAiStatement>();
            item.AiStatements.Add(entity);
            entity.Code = aiStatementCode;
            entity.Text = aiStatementTextValue;
        }

        /// <summary>
        /// Handles one package per distinct non-empty kind; kinds are compared with case. An
        /// existing package, including a replayed original, is reused when its kind code matches
        /// and any row's marks equal its marks ignoring case; its count is then overwritten.
        /// Otherwise a new package takes the first non-empty marks. Example: two CT rows with 2 and
        /// 3 packages give 5, and null only if no row has a count.
        /// </summary>
        private void AddPackagesAndMarks(IGbDeclarationItem item, IList<IWorksheetRow> rowsToApply)
        {
            foreach (var kind in rowsToApply.Where(y => !string.IsNullOrEmpty(y.PackageKind)).Select(x => x.PackageKind).Distinct().ToList())
            {
                var packageKind = m_LookupService.GetSingleLookup<IPackageKindLookup>("Code = '{0}'", kind);

                var groupedRowsByPackageKind = rowsToApply.Where(y => y.PackageKind == kind).ToList();

                var existingPackages = item.Packages.Where(package => package.Kind != null && packageKind != null &&
                                                                      packageKind.Code.Equals(package.Kind.Code, StringComparison.InvariantCultureIgnoreCase) &&
                                                                      package.Marks != null && groupedRowsByPackageKind.Any(x => x.PackagesMarksAndNumbers != null && x.PackagesMarksAndNumbers.ToUpper() == package.Marks.ToUpper()))
                    .DefaultIfEmpty().FirstOrDefault();
                var numberOfPackages = !groupedRowsByPackageKind.AsQueryable().Any(d => d.PackagesNumberOf != null) ? (int?)null : groupedRowsByPackageKind.Sum(d => d.PackagesNumberOf);

                if (existingPackages != null)
                {
                    existingPackages.NumberOfPackages = numberOfPackages;
                }
                else
                {
                    var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPackage>();
                    item.Packages.Add(entity);
                    entity.Kind = packageKind;
                    entity.Marks = groupedRowsByPackageKind.Where(x => !string.IsNullOrEmpty(x.PackagesMarksAndNumbers)).Select(y => y.PackagesMarksAndNumbers).FirstOrDefault();
                    entity.NumberOfPackages = numberOfPackages;
                }
            }
        }

        /// <summary>
        /// The type and class are fixed codes. A document is a duplicate when both codes match and
        /// the reference is exactly the invoice number. This bypasses AddPreviousDocument, so the
        /// nine-document limit does not apply here.
        /// </summary>
        private void AddCommercialInvoicePreviousDocument(IGbDeclarationItem item, IWorksheetRow rowToApply)
        {
            if (string.IsNullOrEmpty(rowToApply.InvoiceNumber))
            {
                return;
            }

            var commercialInvoice = m_LookupService.GetSingleLookup<IPreviousDocumentTypeLookup>("Code = '380'");
            var prevDocClass = m_LookupService.GetSingleLookup<IPreviousDocumentClassLookup>("Code = 'Z'");
            var existingDocument = item.PreviousDocuments.Where(document => document.Type != null && document.Type.Code.Equals(commercialInvoice.Code, StringComparison.InvariantCultureIgnoreCase) &&
                document.Class != null && document.Class.Code.Equals(prevDocClass.Code, StringComparison.InvariantCultureIgnoreCase) &&
                document.Reference == rowToApply.InvoiceNumber).DefaultIfEmpty().FirstOrDefault();
            if (existingDocument != null)
            {
                return;
            }

            var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPreviousDocument>();
            item.PreviousDocuments.Add(entity);
            entity.Type = commercialInvoice;
            entity.Class = prevDocClass;
            entity.Reference = rowToApply.InvoiceNumber;
        }

        /// <summary>
        /// Every new item receives fresh package entities built from the snapshot of the first
        /// original item.
        /// </summary>
        private void AddOriginalPackages(IGbDeclarationItem item)
        {
            foreach (var package in m_ExitingPackages)
            {
                var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPackage>();
                item.Packages.Add(entity);
                entity.Kind = package.PackageKind;
                entity.Marks = package.Marks;
                entity.NumberOfPackages = package.NumberOfPackages;
            }
        }

        /// <summary>
        /// Every new item receives fresh previous document entities built from the snapshot of the
        /// first original item.
        /// </summary>
        private void AddOriginalPreviousDocuments(IGbDeclarationItem item)
        {
            foreach (var document in m_ExistingPreviousDocuments)
            {
                var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPreviousDocument>();
                item.PreviousDocuments.Add(entity);
                entity.Type = document.PreviousDocumentType;
                entity.Class = document.PreviousDocumentClass;
                entity.Reference = document.Reference;
            }
        }

        /// <summary>
        /// Appends to the instance lists rather than replacing them; the lookup references are
        /// stored as they are.
        /// </summary>
        private void StoreCurrentItemDetails(IGbDeclarationItem existingItem)
        {
            foreach (var document in existingItem.PreviousDocuments)
            {
                m_ExistingPreviousDocuments.Add(new OldPreviousDocument
                {
                    PreviousDocumentClass = document.Class,
                    PreviousDocumentType = document.Type,
                    Reference = document.Reference,
                });
            }

            foreach (var package in existingItem.Packages)
            {
                m_ExitingPackages.Add(new OldPackage
                {
                    PackageKind = package.Kind,
                    Marks = package.Marks,
                    NumberOfPackages = package.NumberOfPackages
                });
            }
        }

        private void RemoveExistingItems(IGbDeclaration declaration)
        {
            declaration.Items.Clear();
        }

        /// <summary>
        /// Holds one previous document from the original first item between clearing and
        /// rebuilding.
        /// </summary>
        private class OldPreviousDocument
        {
            public IPreviousDocumentClassLookup PreviousDocumentClass { get; set; }

            public IPreviousDocumentTypeLookup PreviousDocumentType { get; set; }

            public string Reference { get; set; }
        }

        /// <summary>
        /// Holds one package from the original first item between clearing and rebuilding.
        /// </summary>
        private class OldPackage
        {
            public IPackageKindLookup PackageKind { get; set; }

            public string Marks { get; set; }

            public int? NumberOfPackages { get; set; }
        }

        /// <summary>
        /// Both values stay null when the worksheet headers disagree; the site is only set when the
        /// identity is set.
        /// </summary>
        private class WarehouseDetail
        {
            public string WarehouseIdentity { get; set; }

            public string WarehouseSite { get; set; }
        }
    }
}
