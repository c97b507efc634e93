/*
 * Maps an import clearance request declaration, deserialized from XML, onto a new ICdsDeclaration
 * entity with a single item. MapDeclaration copies the header fields and resolves the internal
 * declaration type through the lookup service by a fixed id. It also fetches the declaration
 * regime from the CDS service and uses base-class helpers for parties, guarantees, documents,
 * containers and other collections. MapItem does the same for the one item and takes the
 * declaration's invoice currency for its price. Numeric fields arrive as strings and are set only
 * when they parse as integers, so a missing or malformed value leaves the entity's default in
 * place.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using System.Reflection;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    internal class ImportClearanceRequestCdsDeclarationMapper : CdsDeclarationMapperBase
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Created on the first access of the property below and reused for later regime lookups.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly static ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        public ImportClearanceRequestCdsDeclarationMapper(ISequoiaEntityLookupService lookupService,
                                                          IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
            : base(lookupService, domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public ICdsDeclaration MapDeclaration(cdsImportClearanceRequestDeclaration declaration)
        {
            var output = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclaration>();

            // IsTraderDressRehearsal is set only when the XML carried testDeclaration; otherwise
            // the entity's default stands.
            if (declaration.testDeclarationSpecified)
                output.IsTraderDressRehearsal = declaration.testDeclaration;

            output.LocalReferenceNumber = declaration.localReferenceNumber;
            output.DeclarationType = declaration.declarationType;
            output.BadgeCode = declaration.badge;
            output.TraderReference = declaration.traderReference;
            // The internal declaration type comes from a lookup by a fixed id.
            // GetCdsDeclarationFromXmlRequest later uses this type's Code to choose the output
            // provider.
            output.InternalDeclarationType = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(string.Format("Id = '{0}'", new Guid("55810589-0E65-4DCD-912C-A89A00882BC0")));
            // Only the exporter passes false as MapParty's second argument; the other parties use
            // its default.
            output.Exporter = MapParty(declaration.exporter, false);
            output.Importer = MapParty(declaration.importer);
            output.Declarant = MapParty(declaration.declarant);
            output.Representative = MapParty(declaration.representative);
            // This is a service call. If it throws, the exception is logged and rethrown, which
            // aborts the whole mapping.
            output.DeclarationRegime = GetC21Regime();

            int tPackages;
            // For example, a totalPackages of "12" sets 12, while "" or "12a" leaves TotalPackages
            // unset. The same pattern governs the other integer fields below.
            if (!string.IsNullOrEmpty(declaration.totalPackages) && int.TryParse(declaration.totalPackages, out tPackages))
                output.TotalPackages = tPackages;

            int rs;
            if (!string.IsNullOrEmpty(declaration.representativeStatus) && int.TryParse(declaration.representativeStatus, out rs))
                output.Representation = rs;

            output.DispatchCountry = declaration.dispatchCountry;

            int borderTransportMode;
            if (!string.IsNullOrEmpty(declaration.borderTransportMode) && int.TryParse(declaration.borderTransportMode, out borderTransportMode))
                output.BorderTransportMode = borderTransportMode;

            int tToa;
            if (!string.IsNullOrEmpty(declaration.arrivalTransportType) && int.TryParse(declaration.arrivalTransportType, out tToa))
                output.TransportTypeOnArrival = tToa;
            output.TransportIdentityOnArrival = declaration.arrivalTransportIdentity;
            output.GoodsLocationCountry = declaration.goodsLocationCountry;
            output.GoodsLocationType = declaration.goodsLocationType;
            output.GoodsLocationQualifier = declaration.goodsLocationQualifier;
            output.GoodsLocationDetail = declaration.goodsLocationIdentification;
            output.FirstDeferment = declaration.firstDefermentNumber;
            output.SecondDeferment = declaration.secondDefermentNumber;
            // Type and identity are joined with no separator, so "R" and "1234567GB" give
            // "R1234567GB". When both are null, string.Format gives an empty string, not null.
            output.WarehouseIdentity = string.Format("{0}{1}", declaration.warehouseType, declaration.warehouseIdentity);
            output.WarehouseSite = declaration.warehouseSiteShortCode;
            output.SupervisingOffice = declaration.supervisingOffice;
            output.PresentationOffice = declaration.presentationOffice;

            MapGuarantees(declaration.guarantees, output);
            MapAuthorisationHolders(declaration.authorisationHolders, output);
            MapContainers(declaration.containers, output);
            MapPreviousDocuments(declaration.previousDocuments, output, declaration.declarationUcr, "Z");
            MapAdditionalInformation(declaration.aiStatements, output);      
            
            output.InvoiceCurrency = declaration.invoiceCurrency;
            if (declaration.invoiceAmountSpecified)
                output.InvoiceTotal = Convert.ToDecimal(declaration.invoiceAmount);

            int tIt;
            if (!string.IsNullOrEmpty(declaration.inlandTransportMode) && int.TryParse(declaration.inlandTransportMode, out tIt))
                output.InlandTransportMode = tIt;
            MapFiscalReferences(declaration.additionalFiscalReferences, output);

            // Index 0 is the item added here as long as DeclarationItems held nothing before. The
            // header dispatch country is copied onto that item after MapItem returns.
            output.DeclarationItems.Add(MapItem(declaration.item, declaration.invoiceCurrency));
            output.DeclarationItems[0].DispatchCountry = declaration.dispatchCountry;
            return output;
        }

        /// <summary>
        /// Fetches all regimes and returns the first whose Code equals "C21I" ignoring case, so
        /// "c21i" also matches. Returns null when the service returns null or no regime matches.
        /// Exceptions are logged and rethrown unchanged.
        /// </summary>
        private ICdsDeclarationRegime GetC21Regime()
        {
            try
            {

                var regimes = CdsDeclarationServiceClient.GetDeclarationRegimes();


                return regimes != null ? regimes.FirstOrDefault(x => "C21I".Equals(x.Code, StringComparison.OrdinalIgnoreCase)) : null;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected Exception thrown when attempting to GetDeclarationRegime").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Maps the single request item. The item's price currency is always the
        /// declarationCurrency passed in, because the item itself carries only an amount.
        /// </summary>
        private ICdsDeclarationItem MapItem(cdsImportClearanceRequestDeclarationItem item, string declarationCurrency)
        {
            var output = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            int idNum;
            // An itemNumber that does not parse leaves ItemNumber at its default instead of
            // failing the mapping.
            if (!string.IsNullOrEmpty(item.itemNumber) && int.TryParse(item.itemNumber, out idNum))
                output.ItemNumber = idNum;
            output.CommodityCode = item.commodityCode;
            output.ProcedureCode = item.procedureCode;
            output.GoodsDescription = item.goodsDescription;
            output.Exporter = MapParty(item.exporter, false);
            output.Buyer = MapParty(item.buyer);
            output.ItemPriceCurrency = declarationCurrency;
            if (item.itemPriceAmountSpecified)
                output.ItemPrice = Convert.ToDecimal(item.itemPriceAmount);

            MapAdditionalProcedureCodes(item.additionalProcedureCodes, output);
            MapItemTaxLines(item.taxlines, output);
            MapItemPreviousDocuments(item.previousDocuments, output);
            MapItemDocumentCertificates(item.documentsAndCertificates, output);
            MapItemAdditionalInformations(item.aiStatements, output);
            MapItemPackages(item.packages, output);
            MapItemFiscalReferences(item.additionalFiscalReferences, output);
            // The masses follow the same Specified rule as the invoice amount: an unflagged value
            // is ignored.
            if (item.netMassSpecified)
                output.NetMass = Convert.ToDecimal(item.netMass);
            if (item.grossMassSpecified)
                output.GrossMass = Convert.ToDecimal(item.grossMass);

            MapItemContainers(item.containers, output);

            return output;
        }
    }
}
