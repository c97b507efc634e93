/*
 * Builds a new declaration domain entity from an inbound export declaration payload and an offline
 * export declaration record that already exists. Header values are copied from the payload.
 * Numeric codes that arrive as strings are parsed and set only when parsing succeeds. Optional
 * numbers are set only when their matching Specified flag is true. The UCR, status, status time
 * and link id come from the offline record, not the payload. Collections go to inherited mapping
 * helpers, and items are mapped last because each item takes the header's invoice currency.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    /// <summary>
    /// Lookup service and entity provider are passed to CdsDeclarationMapperBase too; MapParty and
    /// the collection helpers called below are inherited from it.
    /// </summary>
    public class ExportOleDeclarationDataMapper : CdsDeclarationMapperBase
    {
        #region Fields

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Kept locally so the header mapping can resolve the internal declaration type lookup.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        #endregion

        /// <summary>
        /// Creates the declaration and item entities this mapper returns.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #region Constructor

        public ExportOleDeclarationDataMapper(
            ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider
            )
            : base(lookupService, domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #endregion

        /// <summary>
        /// Both arguments must be non-null, and cdsOfflineExportDeclaration.CreatedOn must hold a
        /// value, or reading .Value on it throws InvalidOperationException.
        /// </summary>
        public ICdsDeclaration MapExportOleDeclaration(
            thirdPartyExportDeclarationData declaration,
            ICdsOfflineExportDeclaration cdsOfflineExportDeclaration)
        {
            // Entities are obtained from the provider rather than constructed directly, so the
            // concrete type behind ICdsDeclaration is decided by the provider.
            ICdsDeclaration declarationDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclaration>();

            declarationDomain.MovementReferenceNumber = declaration.movementReferenceNumber;
            declarationDomain.DeclarationType = declaration.declarationType;
            declarationDomain.TraderReference = declaration.traderReference;

            // Hard coded internal declaration type for declarations created through the API
            declarationDomain.InternalDeclarationType = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(string.Format("Id = '{0}'", Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65")));

            // Consignee is the only header party mapped with false as the second argument; the
            // item-level consignee below follows the same pattern.
            declarationDomain.Exporter = MapParty(declaration.exporter, true, 70, 70);
            declarationDomain.Consignee = MapParty(declaration.consignee, false, 70, 70);
            declarationDomain.Declarant = MapParty(declaration.declarant, true, 70, 70);
            declarationDomain.Consignor = MapParty(declaration.consignor, true, 70, 70);
            declarationDomain.Carrier = MapParty(declaration.carrier, true, 70, 70);
            declarationDomain.Representative = MapParty(declaration.representative, true, 70, 70);

            // Use the UCR that was generated on the OLE export
            declarationDomain.DeclarationUcr = cdsOfflineExportDeclaration.UniqueConsignmentReference;

            // Records which offline export record this declaration was built from, alongside its
            // status and creation time.
            declarationDomain.AssociatedOfflineExportDeclarationId = cdsOfflineExportDeclaration.Id;
            declarationDomain.DeclarationStatus = cdsOfflineExportDeclaration.DeclarationStatus;
            // StatusDateTime is the offline record's creation time, not the time this mapping
            // runs.
            declarationDomain.StatusDateTime = cdsOfflineExportDeclaration.CreatedOn.Value;

            // Numeric codes arrive as strings: "12" sets TotalPackages to 12, while null, "" or
            // "1A" leave it unset instead of failing the whole mapping. The same guard is repeated
            // for each parsed code below.
            int totalPackages;
            if (!string.IsNullOrEmpty(declaration.totalPackages) &&
                int.TryParse(declaration.totalPackages, out totalPackages))
            {
                declarationDomain.TotalPackages = totalPackages;
            }

            // The payload's representativeStatus feeds the Representation property.
            int representationStatus;
            if (!string.IsNullOrEmpty(declaration.representativeStatus) &&
                int.TryParse(declaration.representativeStatus, out representationStatus))
            {
                declarationDomain.Representation = representationStatus;
            }

            declarationDomain.DispatchCountry = declaration.dispatchCountry;
            declarationDomain.DestinationCountry = declaration.destinationCountry;

            int transportTypeOnDeparture;
            if (!string.IsNullOrEmpty(declaration.departureTransportType) &&
                int.TryParse(declaration.departureTransportType, out transportTypeOnDeparture))
            {
                declarationDomain.TransportTypeOnDeparture = transportTypeOnDeparture;
            }

            declarationDomain.TransportIdentityOnDeparture = declaration.departureTransportIdentity;

            int transportTypeAtBorder;
            if (!string.IsNullOrEmpty(declaration.borderTransportType) &&
                int.TryParse(declaration.borderTransportType, out transportTypeAtBorder))
            {
                declarationDomain.TransportTypeAtBorder = transportTypeAtBorder;
            }
            declarationDomain.TransportIdentityAtBorder = declaration.borderTransportIdentity;
            declarationDomain.TransportCountryAtBorder = declaration.borderTransportCountry;

            int transportMode;
            if (!string.IsNullOrEmpty(declaration.borderTransportMode) &&
                int.TryParse(declaration.borderTransportMode, out transportMode))
            {
                declarationDomain.BorderTransportMode = transportMode;
            }

            declarationDomain.NatureOfTransaction = declaration.natureOfTransaction;

            int inlandTransportMode;
            if (!string.IsNullOrEmpty(declaration.inlandTransportMode) &&
                int.TryParse(declaration.inlandTransportMode, out inlandTransportMode))
            {
                declarationDomain.InlandTransportMode = inlandTransportMode;
            }
            declarationDomain.InvoiceCurrency = declaration.invoiceCurrency;

            // Specified flags mark whether the optional value was supplied. When the flag is false
            // the payload's default value is ignored and InvoiceTotal keeps whatever the new
            // entity holds.
            if (declaration.invoiceAmountSpecified)
            {
                declarationDomain.InvoiceTotal = Convert.ToDecimal(declaration.invoiceAmount);
            }

            if (declaration.invoiceExchangeRateSpecified)
            {
                declarationDomain.ExchangeRate = Convert.ToDecimal(declaration.invoiceExchangeRate);
            }

            declarationDomain.GoodsLocationCountry = declaration.goodsLocationCountry;
            declarationDomain.GoodsLocationType = declaration.goodsLocationType;
            declarationDomain.GoodsLocationQualifier = declaration.goodsLocationQualifier;
            // The names cross over here: GoodsLocationIdentifier takes the payload's additional
            // identifier, and GoodsLocationDetail takes its identification.
            declarationDomain.GoodsLocationIdentifier = declaration.goodsLocationAdditionalIdentifier;
            declarationDomain.GoodsLocationDetail = declaration.goodsLocationIdentification;

            // Type and identity are joined with no separator, so type "R" and identity "1234567GB"
            // give "R1234567GB". A null part adds nothing to the result.
            declarationDomain.WarehouseIdentity = string.Format("{0}{1}", declaration.warehouseType, declaration.warehouseIdentity);
            declarationDomain.SupervisingOffice = declaration.supervisingOffice;

            declarationDomain.PresentationOffice = declaration.presentationOffice;

            if (declaration.totalGrossMassSpecified)
            {
                declarationDomain.GrossMass = Convert.ToDecimal(declaration.totalGrossMass);
            }

            declarationDomain.OfficeOfExit = declaration.customsOfficeOfExit;

            declarationDomain.SpecificCircumstanceType = declaration.specificCircumstanceIndicator;

            declarationDomain.TransportChargesMethodOfPayment = declaration.transportChargesMethodOfPayment;

            // Marks the declaration as created through the API, whatever the payload contains.
            declarationDomain.DeclarationCreatedUsingApi = true;

            // Header scalars are set before these helpers run. MapPreviousDocuments depends on
            // that, because it is passed the DeclarationUcr copied from the offline record
            // earlier.
            MapAuthorisationHolders(declaration.authorisationHolders, declarationDomain);
            MapContainers(declaration.containers, declarationDomain);
            MapSupplyChainActors(declaration.additionalSupplyChainActors, declarationDomain);
            MapPreviousDocuments(declaration.previousDocuments, declarationDomain, declarationDomain.DeclarationUcr, "Z");
            MapGuarantees(declaration.guarantees, declarationDomain);
            MapFiscalReferences(declaration.additionalFiscalReferences, declarationDomain);
            MapRoutingCountries(declaration.routingCountries, declarationDomain);
            MapSeals(declaration.seals, declarationDomain);
            MapAdditionalInformation(declaration.aiStatements, declarationDomain);
            // Must stay after InvoiceCurrency is assigned, because each item copies it as its
            // price currency.
            MapItems(declaration, declarationDomain);

            return declarationDomain;
        }

        private void MapItems(thirdPartyExportDeclarationData declaration, ICdsDeclaration declarationDomain)
        {
            // declaration.items must not be null, since foreach over a null collection throws
            // NullReferenceException. An empty array adds no items.
            foreach (cdsExportFullDeclarationItem declarationItem in declaration.items)
            {
                // Items are appended in payload order to the entity's existing DeclarationItems
                // collection.
                declarationDomain.DeclarationItems.Add(MapItem(declarationItem, declarationDomain.InvoiceCurrency));
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Large method, but is not complex")]
        private ICdsDeclarationItem MapItem(cdsExportFullDeclarationItem item, string invoiceCurrency)
        {
            // Each item is a new provider-created entity; nothing is shared between items except
            // the currency string.
            ICdsDeclarationItem declarationItemDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            int itemNumber;
            // Same parse guard as the header: a non-numeric itemNumber leaves ItemNumber unset
            // rather than rejecting the item.
            if (!string.IsNullOrEmpty(item.itemNumber) &&
                int.TryParse(item.itemNumber, out itemNumber))
            {
                declarationItemDomain.ItemNumber = itemNumber;
            }

            declarationItemDomain.CommodityCode = item.commodityCode;

            MapCommodityAdditionalCodes(item.additionalCommodityCodes, declarationItemDomain);

            declarationItemDomain.ProcedureCode = item.procedureCode;

            MapAdditionalProcedureCodes(item.additionalProcedureCodes, declarationItemDomain);

            declarationItemDomain.GoodsDescription = item.goodsDescription;
            declarationItemDomain.CusCode = item.cusCode;
            declarationItemDomain.CountryOfOrigin = item.originCountry;

            // NetMass, GrossMass, SupplementaryUnits and StatisticalValue are set only when their
            // Specified flag is true.
            if (item.netMassSpecified)
            {
                declarationItemDomain.NetMass = Convert.ToDecimal(item.netMass);
            }

            if (item.grossMassSpecified)
            {
                declarationItemDomain.GrossMass = Convert.ToDecimal(item.grossMass);
            }

            if (item.supplementaryUnitsSpecified)
            {
                declarationItemDomain.SupplementaryUnits = Convert.ToDecimal(item.supplementaryUnits);
            }

            declarationItemDomain.DispatchCountry = item.dispatchCountry;
            declarationItemDomain.DestinationCountry = item.destinationCountry;
            declarationItemDomain.NatureOfTransaction = item.natureOfTransaction;
            // Items carry no currency of their own here; the header invoice currency is applied to
            // every item.
            declarationItemDomain.ItemPriceCurrency = invoiceCurrency;
            // ItemPrice is converted with no Specified check, so it is set on every item.
            declarationItemDomain.ItemPrice = Convert.ToDecimal(item.itemPrice);

            if (item.statisticalValueSpecified)
            {
                declarationItemDomain.StatisticalValue = Convert.ToDecimal(item.statisticalValue);
            }

            declarationItemDomain.UndgCode = item.undgCode;

            declarationItemDomain.TransportChargesMethodOfPayment = item.transportChargesMethodOfPayment;

            // Item parties use the same MapParty arguments as the header: true for consignor,
            // false for consignee.
            declarationItemDomain.Consignor = MapParty(item.consignor, true, 70, 70);
            declarationItemDomain.Consignee = MapParty(item.consignee, false, 70, 70);

            // Item collections are mapped after the item's scalar fields, mirroring the order used
            // for the header.
            MapItemPackages(item.packages, declarationItemDomain);
            MapItemPreviousDocuments(item.previousDocuments, declarationItemDomain);
            MapItemContainers(item.containers, declarationItemDomain);
            MapItemDocumentCertificates(item.documentsAndCertificates, declarationItemDomain);
            MapItemFiscalReferences(item.additionalFiscalReferences, declarationItemDomain);
            MapItemSupplyChainActors(item.additionalSupplyChainActors, declarationItemDomain);
            MapItemAdditionalInformations(item.aiStatements, declarationItemDomain);

            // The item is returned unattached; MapItems adds it to the declaration.
            return declarationItemDomain;
        }
    }
}
