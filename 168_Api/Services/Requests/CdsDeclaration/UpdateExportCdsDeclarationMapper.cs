/*
 * Applies an export full declaration update payload onto an existing CDS declaration in place and
 * returns it. Parties and scalar fields are copied or parsed from the payload. Optional numbers
 * that are absent or unparseable leave the existing value as it is rather than nulling it. Child
 * collections are cleared with null-conditional calls and refilled by the base-class helpers. The
 * declaration's items are then rebuilt by MapItems, which calls MapItem for each payload item that
 * is not marked for deletion.
 */
using System;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    public class UpdateExportCdsDeclarationMapper : CdsDeclarationMapperBase, IUpdateCdsDeclarationMapper<cdsExportFullDeclarationUpdate>
    {
        /// <summary>
        /// Creates a fresh item entity for every payload item that is kept.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public UpdateExportCdsDeclarationMapper(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }


        /// <summary>
        /// Unlike the import mappers, no field is blanked first. A value missing from the payload
        /// therefore leaves the declaration's earlier value in place for the parsed integers and
        /// the Specified-gated decimals.
        /// </summary>
        public ICdsDeclaration MapDeclarationUpdates(cdsExportFullDeclarationUpdate payload, ICdsDeclaration existingCdsDeclaration)
        {
            //Simple conversions
            existingCdsDeclaration.DeclarationType = payload.declarationType;
            existingCdsDeclaration.LocalReferenceNumber = payload.localReferenceNumber;
            existingCdsDeclaration.TraderReference = payload.traderReference;

            // Exporter, consignee and consignor pass explicit extra arguments to MapParty, while
            // the other parties use its defaults; the item-level consignee and consignor reuse the
            // same arguments.
            existingCdsDeclaration.Exporter = MapParty(payload.exporter, true, 35, 35);
            existingCdsDeclaration.Consignee = MapParty(payload.consignee, false, 35, 35);
            existingCdsDeclaration.Consignor = MapParty(payload.consignor, true, 70, 35);
            existingCdsDeclaration.Declarant = MapParty(payload.declarant);
            existingCdsDeclaration.Carrier = MapParty(payload.carrier);
            existingCdsDeclaration.Representative = MapParty(payload.representative);

            int totalPackages;
            // If totalPackages is "" or "12b", the block is skipped and the declaration keeps its
            // previous total.
            if (!string.IsNullOrEmpty(payload.totalPackages) && int.TryParse(payload.totalPackages, out totalPackages))
            {
                existingCdsDeclaration.TotalPackages = totalPackages;
            }

            existingCdsDeclaration.DispatchCountry = payload.dispatchCountry;
            existingCdsDeclaration.DestinationCountry = payload.destinationCountry;

            int departureTransportType;
            // Each transport integer below follows the same rule: it is assigned only when it
            // parses, and otherwise the stored value stays.
            if (!string.IsNullOrEmpty(payload.departureTransportType) && int.TryParse(payload.departureTransportType, out departureTransportType))
            {
                existingCdsDeclaration.TransportTypeOnDeparture = departureTransportType;
            }

            existingCdsDeclaration.TransportIdentityOnDeparture = payload.departureTransportIdentity;

            int borderTransportType;
            if (!string.IsNullOrEmpty(payload.borderTransportType) && int.TryParse(payload.borderTransportType, out borderTransportType))
            {
                existingCdsDeclaration.TransportTypeAtBorder = borderTransportType;
            }

            existingCdsDeclaration.TransportIdentityAtBorder = payload.borderTransportIdentity;

            existingCdsDeclaration.TransportCountryAtBorder = payload.borderTransportCountry;

            int borderTransportMode;
            if (!string.IsNullOrEmpty(payload.borderTransportMode) && int.TryParse(payload.borderTransportMode, out borderTransportMode))
            {
                existingCdsDeclaration.BorderTransportMode = borderTransportMode;
            }
            existingCdsDeclaration.NatureOfTransaction = payload.natureOfTransaction;

            int inlandTransportMode;
            if (!string.IsNullOrEmpty(payload.inlandTransportMode) && int.TryParse(payload.inlandTransportMode, out inlandTransportMode))
            {
                existingCdsDeclaration.InlandTransportMode = inlandTransportMode;
            }

            existingCdsDeclaration.InvoiceCurrency = payload.invoiceCurrency;

            // Specified flags mark optional values that were actually sent; when one is false, the
            // previous total or rate is kept.
            if (payload.invoiceAmountSpecified)
                existingCdsDeclaration.InvoiceTotal = Convert.ToDecimal(payload.invoiceAmount);

            if (payload.invoiceExchangeRateSpecified)
                existingCdsDeclaration.ExchangeRate = Convert.ToDecimal(payload.invoiceExchangeRate);

            existingCdsDeclaration.GoodsLocationCountry = payload.goodsLocationCountry;
            existingCdsDeclaration.GoodsLocationType = payload.goodsLocationType;
            existingCdsDeclaration.GoodsLocationQualifier = payload.goodsLocationQualifier;
            existingCdsDeclaration.GoodsLocationIdentifier = payload.goodsLocationAdditionalIdentifier;
            existingCdsDeclaration.GoodsLocationDetail = payload.goodsLocationIdentification;
            // Always formatted, with no empty check: "R" and "123" give "R123", and two missing
            // parts give an empty string rather than null.
            existingCdsDeclaration.WarehouseIdentity = string.Format("{0}{1}", payload.warehouseType, payload.warehouseIdentity);
            existingCdsDeclaration.WarehouseSite = payload.warehouseSiteShortCode;
            existingCdsDeclaration.SupervisingOffice = payload.supervisingOffice;
            existingCdsDeclaration.PresentationOffice = payload.presentationOffice;

            // Gross mass is replaced only when the total was sent in the payload.
            if (payload.totalGrossMassSpecified)
                existingCdsDeclaration.GrossMass = Convert.ToDecimal(payload.totalGrossMass);

            existingCdsDeclaration.OfficeOfExit = payload.customsOfficeOfExit;
            existingCdsDeclaration.SpecificCircumstanceType = payload.specificCircumstanceIndicator;

            existingCdsDeclaration.TransportChargesMethodOfPayment = payload.transportChargesMethodOfPayment;

            MapAuthorisationHolders(payload.authorisationHolders, existingCdsDeclaration);

            // The null-conditional clear skips a collection that is null, so the helper that
            // follows still runs against it.
            existingCdsDeclaration.Containers?.Clear();
            MapContainers(payload.containers, existingCdsDeclaration);

            existingCdsDeclaration.AdditionalSupplyChainActors?.Clear();
            MapSupplyChainActors(payload.additionalSupplyChainActors, existingCdsDeclaration);

            existingCdsDeclaration.PreviousDocuments?.Clear();
            MapPreviousDocuments(payload.previousDocuments, existingCdsDeclaration, null, null);

            existingCdsDeclaration.Guarantees?.Clear();
            MapGuarantees(payload.guarantees, existingCdsDeclaration);

            // Routing countries and seals are mapped only for exports; the import mappers don't
            // touch them.
            existingCdsDeclaration.RoutingCountries?.Clear();
            MapRoutingCountries(payload.routingCountries, existingCdsDeclaration);

            existingCdsDeclaration.Seals?.Clear();
            MapSeals(payload.seals, existingCdsDeclaration);

            existingCdsDeclaration.AdditionalFiscalReferences?.Clear();
            MapFiscalReferences(payload.additionalFiscalReferences, existingCdsDeclaration);

            existingCdsDeclaration.AdditionalInformation?.Clear();
            MapAdditionalInformation(payload.aiStatements, existingCdsDeclaration);

            // The existing items are removed first so that MapItems rebuilds the list from the
            // payload alone.
            existingCdsDeclaration.DeclarationItems?.Clear();
            MapItems(payload, existingCdsDeclaration);

            return existingCdsDeclaration;
        }


        /// <summary>
        /// payload.items must not be null, because the foreach would then throw. Items are added in
        /// payload order.
        /// </summary>
        private void MapItems(cdsExportFullDeclarationUpdate payload, ICdsDeclaration existingCdsDeclaration)
        {
            // An item whose commodity code is exactly "DELETE" (case-sensitive) is dropped; a null
            // or empty code is still kept. For example, items 1, 2 (DELETE) and 3 leave items 1
            // and 3 with their numbers unchanged.
            foreach (var item in payload.items)
            {
                //if this is a delete item then do not add it to the declaration.
                if(string.IsNullOrEmpty(item.commodityCode) || !item.commodityCode.Equals("DELETE"))
                    existingCdsDeclaration.DeclarationItems.Add(MapItem(item));
            }
        }


        /// <summary>
        /// Builds a new item entity from one payload item. Fields that are absent or unparseable
        /// keep the new entity's defaults, because nothing carries over from the old items.
        /// </summary>
        private ICdsDeclarationItem MapItem(cdsExportFullDeclarationItemUpdate item)
        {
            var declarationItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();

            // ItemNumber comes from the payload when it parses; otherwise it keeps the new
            // entity's default.
            int itemNumber;
            if (!string.IsNullOrEmpty(item.itemNumber) && int.TryParse(item.itemNumber, out itemNumber))
            {
                declarationItem.ItemNumber = itemNumber;
            }

            //Simple conversions

            declarationItem.CommodityCode = item.commodityCode;

            // The collections belong to a freshly created item, so clearing them just guarantees
            // the helpers start from an empty list.
            declarationItem.CommodityAdditionalCodes?.Clear();
            MapCommodityAdditionalCodes(item.additionalCommodityCodes, declarationItem);

            declarationItem.ProcedureCode = item.procedureCode;

            declarationItem.AdditionalProcedureCodes?.Clear();
            MapAdditionalProcedureCodes(item.additionalProcedureCodes, declarationItem);

            declarationItem.GoodsDescription = item.goodsDescription;
            declarationItem.CusCode = item.cusCode;
            declarationItem.CountryOfOrigin = item.originCountry;

            // Each optional decimal is set only when its Specified flag shows it was sent.
            if (item.netMassSpecified)
                declarationItem.NetMass = Convert.ToDecimal(item.netMass);

            if (item.grossMassSpecified)
                declarationItem.GrossMass = Convert.ToDecimal(item.grossMass);

            if (item.supplementaryUnitsSpecified)
                declarationItem.SupplementaryUnits = Convert.ToDecimal(item.supplementaryUnits);

            // The item's own dispatch and destination countries are taken from the item payload,
            // not copied from the declaration.
            declarationItem.DispatchCountry = item.dispatchCountry;
            declarationItem.DestinationCountry = item.destinationCountry;
            declarationItem.NatureOfTransaction = item.natureOfTransaction;

            if (item.statisticalValueSpecified)
                declarationItem.StatisticalValue = Convert.ToDecimal(item.statisticalValue);

            declarationItem.UndgCode = item.undgCode;
            declarationItem.TransportChargesMethodOfPayment = item.transportChargesMethodOfPayment;

            declarationItem.Consignee = MapParty(item.consignee, false, 35, 35);
            declarationItem.Consignor = MapParty(item.consignor, true, 70, 35);

            declarationItem.Packages?.Clear();
            MapItemPackages(item.packages, declarationItem);

            declarationItem.PreviousDocuments?.Clear();
            MapItemPreviousDocuments(item.previousDocuments, declarationItem);

            declarationItem.Containers?.Clear();
            MapItemContainers(item.containers, declarationItem);

            declarationItem.DocumentCertificateAuthorisationReferences?.Clear();
            MapItemDocumentCertificates(item.documentsAndCertificates, declarationItem);

            declarationItem.FiscalReferences?.Clear();
            MapItemFiscalReferences(item.additionalFiscalReferences, declarationItem);

            // Supply chain actors are mapped per item only in the export mapper.
            declarationItem.SupplyChainActors?.Clear();
            MapItemSupplyChainActors(item.additionalSupplyChainActors, declarationItem);

            declarationItem.AdditionalInformation?.Clear();
            MapItemAdditionalInformations(item.aiStatements, declarationItem);

            return declarationItem;
        }
    }
}
