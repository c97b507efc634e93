/*
 * Applies an import clearance request update payload onto an existing CDS declaration in place and
 * returns that same instance. MapDeclarationUpdates first blanks declaration fields that this
 * payload never fills, so they don't keep stale values. It then copies or parses the scalar
 * fields. Each child collection is cleared and then rebuilt through the mapping helpers inherited
 * from CdsDeclarationMapperBase. Last, the single payload item replaces every existing declaration
 * item via MapItem, and the item inherits the declaration's currency and dispatch country.
 */
using System;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    public class UpdateImportClearanceRequestCdsDeclarationMapper : CdsDeclarationMapperBase, IUpdateCdsDeclarationMapper<cdsImportClearanceRequestDeclarationUpdate>
    {
        /// <summary>
        /// Creates the new value build-up and item entities; the same provider is also handed to
        /// the base class.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public UpdateImportClearanceRequestCdsDeclarationMapper(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }


        /// <summary>
        /// Mutates declarationToUpdate directly, so the caller's object and the return value are
        /// the same instance.
        /// </summary>
        public ICdsDeclaration MapDeclarationUpdates(cdsImportClearanceRequestDeclarationUpdate payload, ICdsDeclaration declarationToUpdate)
        {
            //Properties to set to null as javascript does not send through null values but we need to set to null
            declarationToUpdate.Seller = null;
            // None of these properties is assigned again later in this method, so after an update
            // they are always null, even when the declaration had values.
            declarationToUpdate.Buyer = null;
            declarationToUpdate.DestinationCountry = null;
            declarationToUpdate.TransportCountryAtBorder = null;
                
            declarationToUpdate.NatureOfTransaction = null;
            declarationToUpdate.DeliveryTerms = null;
            declarationToUpdate.DeliveryTermsLocation = null;
            declarationToUpdate.DeliveryTermsUnLocation = null;
            declarationToUpdate.ExchangeRate = null;
            declarationToUpdate.GrossMass = null;
            // The value build-up is replaced with a new entity rather than set to null, so later
            // code can still read it.
            declarationToUpdate.ValueBuildUp = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsValueBuildUp>();

            // No supply chain actors are mapped from this payload, so the list is left empty.
            declarationToUpdate.AdditionalSupplyChainActors.Clear();

            declarationToUpdate.DeclarationType = payload.declarationType;
            declarationToUpdate.TraderReference = payload.traderReference;
            declarationToUpdate.Exporter = MapParty(payload.exporter, false, 70, 70);
            declarationToUpdate.Importer = MapParty(payload.importer);
            declarationToUpdate.Declarant = MapParty(payload.declarant);
            declarationToUpdate.Representative = MapParty(payload.representative);
            int totalPackages;
            // A parseable string such as "3" gives 3; an empty, missing or non-numeric value such
            // as "3a" clears the total to null rather than keeping the old count.
            if (!string.IsNullOrEmpty(payload.totalPackages) && int.TryParse(payload.totalPackages, out totalPackages))
            {
                declarationToUpdate.TotalPackages = totalPackages;
            }
            else
            {
                declarationToUpdate.TotalPackages = null;
            }

            int representation;
            // Unlike the other optional integers, an absent or unparseable status falls back to 0,
            // not null.
            if (!string.IsNullOrEmpty(payload.representativeStatus) && int.TryParse(payload.representativeStatus, out representation))
            {
                declarationToUpdate.Representation = representation;
            }
            else
            {
                declarationToUpdate.Representation = 0;
            }

            declarationToUpdate.DispatchCountry = payload.dispatchCountry;

            int transportationTypeOnArrival;
            if (!string.IsNullOrEmpty(payload.arrivalTransportType) && int.TryParse(payload.arrivalTransportType, out transportationTypeOnArrival))
            {
                declarationToUpdate.TransportTypeOnArrival = transportationTypeOnArrival;
            }
            else
            {
                declarationToUpdate.TransportTypeOnArrival = null;
            }

            declarationToUpdate.TransportIdentityOnArrival = payload.arrivalTransportIdentity;

            int borderTransportMode;
            if (!string.IsNullOrEmpty(payload.borderTransportMode) && int.TryParse(payload.borderTransportMode, out borderTransportMode))
            {
                declarationToUpdate.BorderTransportMode = borderTransportMode;
            }
            else
            {
                declarationToUpdate.BorderTransportMode = null;
            }
            
            int inlandTransportMode;
            if (!string.IsNullOrEmpty(payload.inlandTransportMode) && int.TryParse(payload.inlandTransportMode, out inlandTransportMode))
            {
                declarationToUpdate.InlandTransportMode = inlandTransportMode;
            }
            else
            {
                declarationToUpdate.InlandTransportMode = null;
            }

            declarationToUpdate.InvoiceCurrency = payload.invoiceCurrency;

            // The Specified flag tells whether the optional amount was present; when it is false,
            // any previous total is cleared.
            if (payload.invoiceAmountSpecified)
                declarationToUpdate.InvoiceTotal = Convert.ToDecimal(payload.invoiceAmount);
            else
                declarationToUpdate.InvoiceTotal = null;

            declarationToUpdate.GoodsLocationCountry = payload.goodsLocationCountry;
            declarationToUpdate.GoodsLocationType = payload.goodsLocationType;
            declarationToUpdate.GoodsLocationQualifier = payload.goodsLocationQualifier;
            declarationToUpdate.GoodsLocationDetail = payload.goodsLocationIdentification;
            declarationToUpdate.FirstDeferment = payload.firstDefermentNumber;
            declarationToUpdate.SecondDeferment = payload.secondDefermentNumber;
            // Joins type and identity with no separator; for example "R" and "123" give "R123". If
            // only one is present, just that one is used, and null is stored only when both are
            // empty.
            declarationToUpdate.WarehouseIdentity = (string.IsNullOrEmpty(payload.warehouseType) && string.IsNullOrEmpty(payload.warehouseIdentity)) ? 
                                                                    null : 
                                                                    string.Format("{0}{1}", payload.warehouseType, payload.warehouseIdentity);
            declarationToUpdate.WarehouseSite = payload.warehouseSiteShortCode;
            declarationToUpdate.SupervisingOffice = payload.supervisingOffice;
            declarationToUpdate.PresentationOffice = payload.presentationOffice;
            
            // Each collection is cleared before its helper adds entries, so the payload replaces
            // the old contents instead of being appended to them.
            declarationToUpdate.AuthorisationHolders.Clear();
            MapAuthorisationHolders(payload.authorisationHolders, declarationToUpdate);

            declarationToUpdate.Containers.Clear();
            MapContainers(payload.containers, declarationToUpdate);

            declarationToUpdate.PreviousDocuments.Clear();
            MapPreviousDocuments(payload.previousDocuments, declarationToUpdate, null, null);

            declarationToUpdate.Guarantees.Clear();
            MapGuarantees(payload.guarantees, declarationToUpdate);

            declarationToUpdate.AdditionalFiscalReferences.Clear();
            MapFiscalReferences(payload.additionalFiscalReferences, declarationToUpdate);

            declarationToUpdate.AdditionalInformation.Clear();
            MapAdditionalInformation(payload.aiStatements, declarationToUpdate);

            // As only 1 item can be specified we can delete the existing one and create a new one.
            declarationToUpdate.DeclarationItems.Clear();
            // InvoiceCurrency was already set from the payload above, so the new item's price
            // currency follows the updated currency, not the old one.
            declarationToUpdate.DeclarationItems.Add(MapItem(payload.item, declarationToUpdate.InvoiceCurrency));

            // The country field on the item might be destroyed in the web app UI. If it is then use the declaration value.
            declarationToUpdate.DeclarationItems[0].DispatchCountry = declarationToUpdate.DispatchCountry;

            // Any item dispatch country is always overwritten with the declaration's value,
            // because the assignment above has no condition.
            return declarationToUpdate;
        }


        /// <summary>
        /// Builds a brand-new item, so any field the payload doesn't set keeps the default of a
        /// freshly created entity.
        /// </summary>
        private ICdsDeclarationItem MapItem(cdsImportClearanceRequestDeclarationItemUpdate item, string declarationCurrency)
        {
            var declarationItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            // Simple conversions.
            int itemNumber;
            // If the number is missing or unparseable, ItemNumber keeps the new entity's default.
            if (!string.IsNullOrEmpty(item.itemNumber) && int.TryParse(item.itemNumber, out itemNumber))
            {
                declarationItem.ItemNumber = itemNumber;
            }

            declarationItem.CommodityCode = item.commodityCode;

            declarationItem.ProcedureCode = item.procedureCode;

            declarationItem.AdditionalProcedureCodes.Clear();
            MapAdditionalProcedureCodes(item.additionalProcedureCodes, declarationItem);

            declarationItem.GoodsDescription = item.goodsDescription;

            // The item has no currency of its own in this payload; it takes the declaration's
            // invoice currency.
            declarationItem.ItemPriceCurrency = declarationCurrency;
            
            // Each optional decimal is assigned only when its Specified flag is set; otherwise it
            // is left unset on the new item.
            if (item.itemPriceAmountSpecified)
                declarationItem.ItemPrice = Convert.ToDecimal(item.itemPriceAmount);

            if (item.netMassSpecified)
                declarationItem.NetMass = Convert.ToDecimal(item.netMass);

            if (item.grossMassSpecified)
                declarationItem.GrossMass = Convert.ToDecimal(item.grossMass);

            declarationItem.Exporter = MapParty(item.exporter, false, 70, 70);
            declarationItem.Buyer = MapParty(item.buyer);

            // Clearing the new entity's collections before each helper keeps the item to exactly
            // the payload's entries.
            declarationItem.Taxlines.Clear();
            MapItemTaxLines(item.taxlines, declarationItem);

            declarationItem.Packages.Clear();
            MapItemPackages(item.packages, declarationItem);

            declarationItem.PreviousDocuments.Clear();
            MapItemPreviousDocuments(item.previousDocuments, declarationItem);

            declarationItem.Containers.Clear();
            MapItemContainers(item.containers, declarationItem);

            declarationItem.DocumentCertificateAuthorisationReferences.Clear();
            MapItemDocumentCertificates(item.documentsAndCertificates, declarationItem);

            declarationItem.FiscalReferences.Clear();
            MapItemFiscalReferences(item.additionalFiscalReferences, declarationItem);

            declarationItem.AdditionalInformation.Clear();
            MapItemAdditionalInformations(item.aiStatements, declarationItem);

            return declarationItem;
        }
    }
}
