/*
 * Maps a stock record's domain object graph into persistence data objects ready for saving. The
 * IStockRecord overload is the entry point. It builds the header, resolves the warehouse
 * authorisation and site ids through the lookup service, and then calls the other ToData overloads
 * for owner, depositor, declaration and each item. Those in turn map parties, AI statements,
 * documents and associated data. Each child receives its parent's id as a foreign key, and an
 * empty Guid id is replaced with a new one from GuidComb.NewComb. The declaration, item, AI
 * statement and document mappers write the final id back onto the domain object, and callers do
 * the same for parties, so mapping changes the caller's graph.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;
using DT = CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Common;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    public static class StockRecordExtensions
    {
        /// <summary>
        /// Maps an IStockRecord to an IStockHeaderData
        /// </summary>
        public static IStockHeaderData ToData(this IStockRecord domainObject, ISequoiaEntityLookupServerService lookupService, ICredential credential)
        {
            // The StockItems list is created here so the item loop below can append to it.
            IStockHeaderData stockHeaderData = new StockHeaderData {StockItems = new List<IStockItemData>()};

            // InjectFrom copies like-named, like-typed properties only. The id and audit fields
            // are therefore assigned explicitly afterwards.
            stockHeaderData.InjectFrom(domainObject);

            // The header id is copied as it stands. Both the declaration and every item use this
            // same value as their StockHeaderId.
            stockHeaderData.StockHeaderId = domainObject.Id;
            // Created and modified stamps are both set to the current user and local time on every
            // call.
            stockHeaderData.CreatedBy = credential.UserId;
            stockHeaderData.CreatedOn = DateTime.Now;
            stockHeaderData.ModifiedBy = credential.UserId;
            stockHeaderData.ModifiedOn = DateTime.Now;

            if(domainObject.WarehouseAuthorisationLookup != null)
            {
                // The authorisation is resolved by its authorisation number, and only its Id is
                // kept.
                stockHeaderData.WarehouseAuthorisationId = lookupService.GetWarehouseAuthorisationByAuthorisationNumber(domainObject.WarehouseAuthorisationLookup.WarehouseAuthorisation).Id;
            }

            // A site is looked up by authorisation number and site short code together, so both
            // lookups must be present.
            if (domainObject.WarehouseAuthorisationLookup != null && domainObject.WarehouseSiteLookup != null)
            {
                stockHeaderData.WarehouseSiteId = lookupService.GetWarehouseSiteByAuthorisationAndShortCode(domainObject.WarehouseAuthorisationLookup.WarehouseAuthorisation, domainObject.WarehouseSiteLookup.ShortCode).Id;
            }

            // The owner is mapped and its StockPartyId, which is newly generated when the domain
            // id was empty, is written back. Mapping the same owner again then reuses that id
            // instead of creating another.
            stockHeaderData.Owner = domainObject.Owner.ToData(lookupService);
            domainObject.Owner.Id = stockHeaderData.Owner.StockPartyId;

            // The depositor follows the same pattern as the owner: it is mapped, then its id is
            // written back.
            stockHeaderData.Depositor = domainObject.Depositor.ToData(lookupService);
            domainObject.Depositor.Id = stockHeaderData.Depositor.StockPartyId;

            if (domainObject.StockDeclaration != null)
            {
                // The declaration gets the header id as its foreign key.
                stockHeaderData.StockDeclaration = domainObject.StockDeclaration.ToData(stockHeaderData.StockHeaderId, lookupService);
            }

            // Items are mapped in enumeration order, each receiving the record as its parent so it
            // can read the header id and authorisation number.
            foreach (var stockItem in domainObject.StockItems)
            {
                stockHeaderData.StockItems.Add(stockItem.ToData(domainObject, lookupService, credential));
            }

            


            return stockHeaderData;
        }

        /// <summary>
        /// Maps an IStockRecordDeclaration to an IStockDeclarationData
        /// </summary>
        public static IStockDeclarationData ToData(this IStockRecordDeclaration domainObject, Guid stockHeaderId, ISequoiaEntityLookupServerService lookupService)
        {
            // The declaration is injected first. The explicit assignments below then override its
            // key fields.
            IStockDeclarationData stockDeclarationData = new StockDeclarationData();
            stockDeclarationData.InjectFrom(domainObject);

            stockDeclarationData.StockHeaderId = stockHeaderId;
            // An empty id is replaced with a new one, and any existing id is kept.
            stockDeclarationData.StockDeclarationId = domainObject.Id == Guid.Empty ? GuidComb.NewComb() : domainObject.Id;

            // Each lookup object on the domain side becomes a plain id field. An absent lookup
            // leaves that field as injection left it.
            if (domainObject.DeclarationType != null)
            {
                stockDeclarationData.DeclarationTypeId = domainObject.DeclarationType.Id; 
            }
            if(domainObject.AirportOfLoading != null)
            {
                stockDeclarationData.AirportOfLoadingId = domainObject.AirportOfLoading.Id;
            }
            if (domainObject.AllowableDiscountCurrency != null)
            {
                stockDeclarationData.AllowableDiscountCurrencyId = domainObject.AllowableDiscountCurrency.Id;
            }
            if (domainObject.BorderTransportMode != null)
            {
                stockDeclarationData.BorderTransportModeId = domainObject.BorderTransportMode.Id;
            }
            if (domainObject.DispatchCountry != null)
            {
                stockDeclarationData.DispatchCountryId = domainObject.DispatchCountry.Id;
            }
            if (domainObject.FreightChargesCurrency != null)
            {
                stockDeclarationData.FreightChargesCurrencyId = domainObject.FreightChargesCurrency.Id;
            }
            if (domainObject.InsuranceCurrency != null)
            {
                stockDeclarationData.InsuranceCurrencyId = domainObject.InsuranceCurrency.Id;
            }
            if (domainObject.InvoiceCurrency != null)
            {
                stockDeclarationData.InvoiceCurrencyId = domainObject.InvoiceCurrency.Id;
            }
            if (domainObject.Representation != null)
            {
                stockDeclarationData.RepresentationId = domainObject.Representation.Id;
            }
            if (domainObject.OtherChargesCurrency != null)
            {
                stockDeclarationData.OtherChargesCurrencyId = domainObject.OtherChargesCurrency.Id;
            }
            if (domainObject.TransportCountry != null)
            {
                stockDeclarationData.TransportCountryId = domainObject.TransportCountry.Id;
            }
            if (domainObject.VatAdjustmentCurrency != null)
            {
                stockDeclarationData.VatAdjustmentCurrencyId = domainObject.VatAdjustmentCurrency.Id;
            }

            if (domainObject.Consignor != null)
            {
                // The consignor is optional. When present, it is mapped like the header parties
                // and its id is written back.
                stockDeclarationData.Consignor = domainObject.Consignor.ToData(lookupService);
                domainObject.Consignor.Id = stockDeclarationData.Consignor.StockPartyId;
            }

            // The final declaration id is written back, and any back-reference to the stock record
            // is given the header id passed in.
            domainObject.Id = stockDeclarationData.StockDeclarationId;

            if (domainObject.StockRecord != null)
            {
                domainObject.StockRecord.Id = stockHeaderId;
            }

            if (domainObject.AssociatedStockDeclaration != null)
            {
                // An associated declaration is mapped by its own overload and nested under this
                // declaration's data.
                stockDeclarationData.AssociatedStockDeclarationData = domainObject.AssociatedStockDeclaration.ToData();
            }

            return stockDeclarationData;
        }

        /// <summary>
        /// Copies every field explicitly rather than by injection, so a property added to both
        /// types must be added here too. Values are copied as they are, except the internal
        /// declaration type, which is reduced to its Id and is null when the type is absent. No id
        /// is generated here: the domain Id becomes AssociatedStockDeclarationId unchanged.
        /// </summary>
        public static IAssociatedStockDeclarationData ToData(this IAssociatedStockDeclaration domainObject)
        {
            // The list is created up front so the result always has a collection, empty when the
            // domain side has none.
            IAssociatedStockDeclarationData associatedStockDeclarationData = new AssociatedStockDeclarationData()
                {
                    AdditionsDeductions =
                        new List<IStockDeclarationAdditionsDeductionsData>()
                };

            associatedStockDeclarationData.AirportOfLoading = domainObject.AirportOfLoading;
            associatedStockDeclarationData.AirTransportCostsCode = domainObject.AirTransportCostsCode;
            associatedStockDeclarationData.AllowableDiscountAmountCode = domainObject.AllowableDiscountAmountCode;
            associatedStockDeclarationData.AllowableDiscountPercentageCode = domainObject.AllowableDiscountPercentageCode;
            associatedStockDeclarationData.AllowableDiscountCurrency = domainObject.AllowableDiscountCurrency;
            associatedStockDeclarationData.ApportionmentMode = domainObject.ApportionmentMode;
            associatedStockDeclarationData.AssociatedStockDeclarationId = domainObject.Id;
            associatedStockDeclarationData.BorderTransportCountry = domainObject.BorderTransportCountry;
            associatedStockDeclarationData.BorderTransportMode = domainObject.BorderTransportMode;
            associatedStockDeclarationData.CdsDeclarationId = domainObject.CdsDeclarationId;
            associatedStockDeclarationData.CdsOfflineImportDeclarationId = domainObject.CdsOfflineImportDeclarationId;
            associatedStockDeclarationData.DeliveryTerms = domainObject.DeliveryTerms;
            associatedStockDeclarationData.DeliveryTermsLocation = domainObject.DeliveryTermsLocation;
            associatedStockDeclarationData.DeliveryTermsLocode = domainObject.DeliveryTermsLocode;
            associatedStockDeclarationData.DispatchCountry = domainObject.DispatchCountry;
            associatedStockDeclarationData.FreightChargesCurrency = domainObject.FreightChargesCurrency;
            associatedStockDeclarationData.HandlingChargesAmount = domainObject.HandlingChargesAmount;
            associatedStockDeclarationData.HandlingChargesCode = domainObject.HandlingChargesCode;
            associatedStockDeclarationData.HandlingChargesCurrency = domainObject.HandlingChargesCurrency;
            associatedStockDeclarationData.InsuranceCurrency = domainObject.InsuranceCurrency;
            associatedStockDeclarationData.InsuranceCode = domainObject.InsuranceCode;
            associatedStockDeclarationData.InvoiceCurrency = domainObject.InvoiceCurrency;
            associatedStockDeclarationData.InternalDeclarationTypeId = domainObject.InternalDeclarationType?.Id;
            associatedStockDeclarationData.MovementRefenceNumber = domainObject.MovementRefenceNumber;
            associatedStockDeclarationData.NatureOfTransaction = domainObject.NatureOfTransaction;
            associatedStockDeclarationData.OtherChargesCode = domainObject.OtherChargesCode;
            associatedStockDeclarationData.OtherChargesCurrency = domainObject.OtherChargesCurrency;
            associatedStockDeclarationData.Representation = domainObject.Representation;
            associatedStockDeclarationData.StockDeclarationId = domainObject.StockDeclarationId;
            associatedStockDeclarationData.VatAdjustmentCurrency = domainObject.VatAdjustmentCurrency;
            associatedStockDeclarationData.VatAdjustmentCode = domainObject.VatAdjustmentCode;

            // A null source collection leaves AdditionsDeductions empty instead of failing in the
            // loop.
            if (domainObject.StockDeclarationAdditionsDeductions != null)
            {

                foreach (var additionDeduction in domainObject.StockDeclarationAdditionsDeductions)
                {
                    associatedStockDeclarationData.AdditionsDeductions.Add(additionDeduction.ToData());
                }
            }

            return associatedStockDeclarationData;
        }

        /// <summary>
        /// Copies the fields one by one. The domain object's Id is stored as
        /// AssociatedStockDeclarationId, and no id is generated or written back.
        /// </summary>
        public static IStockDeclarationAdditionsDeductionsData ToData(this IStockDeclarationAdditionsDeductions domainObject)
        {
            IStockDeclarationAdditionsDeductionsData stockDeclarationAdditionsDeductionsData = new StockDeclarationAdditionsDeductionsData();

            stockDeclarationAdditionsDeductionsData.AssociatedStockDeclarationId = domainObject.Id;
            stockDeclarationAdditionsDeductionsData.Amount = domainObject.Amount;
            stockDeclarationAdditionsDeductionsData.Code = domainObject.Code;
            stockDeclarationAdditionsDeductionsData.Currency = domainObject.Currency;
            stockDeclarationAdditionsDeductionsData.Order = domainObject.Order;
            return stockDeclarationAdditionsDeductionsData;

        }

        /// <summary>
        /// Builds the party field by field. Name, street, city and state are cut to 35 characters
        /// and post code to 9. For example, a 40-character name keeps its first 35 characters.
        /// Unlike the sanitising in StockPartyDataExtensions, null and empty values pass through
        /// unchanged here. CountryId is set only when a country object is present. The id is
        /// generated when empty, and callers write it back.
        /// </summary>
        public static IStockPartyData ToData(this IStockParty domainObject, ISequoiaEntityLookupServerService lookupService)
        {
            IStockPartyData stockPartyData = new StockPartyData();

            stockPartyData.AccountId = domainObject.AccountId;
            stockPartyData.ShortCode = domainObject.ShortCode;
            stockPartyData.Eori = domainObject.Eori;
            stockPartyData.Name = (!String.IsNullOrEmpty(domainObject.Name) && domainObject.Name.Length > 35) ? domainObject.Name.Substring(0, 35) : domainObject.Name;
            stockPartyData.Street = (!String.IsNullOrEmpty(domainObject.Street) && domainObject.Street.Length > 35) ? domainObject.Street.Substring(0, 35) : domainObject.Street;
            stockPartyData.City = (!String.IsNullOrEmpty(domainObject.City) && domainObject.City.Length > 35) ? domainObject.City.Substring(0, 35) : domainObject.City;
            stockPartyData.State = (!String.IsNullOrEmpty(domainObject.State) && domainObject.State.Length > 35) ? domainObject.State.Substring(0, 35) : domainObject.State;
            stockPartyData.PostCode = (!String.IsNullOrEmpty(domainObject.PostCode) && domainObject.PostCode.Length > 9) ? domainObject.PostCode.Substring(0, 9) : domainObject.PostCode;


            if (domainObject.Country != null)
            {
                stockPartyData.CountryId = domainObject.Country.Id;

            }

            stockPartyData.StockPartyId = domainObject.Id == Guid.Empty ? GuidComb.NewComb() : domainObject.Id;

            return stockPartyData;

        }

        /// <summary>
        /// Maps a IStockRecordItem to IStockItemData
        /// </summary>
        public static IStockItemData ToData(this IStockRecordItem domainObject, IStockRecord parentStockRecord, ISequoiaEntityLookupServerService lookupService, ICredential credential)
        {
            // Both child lists are created here so the AI statement and document loops can append
            // to them.
            IStockItemData stockItemData = new StockItemData(){StockItemAiStatements = new List<IStockItemAiStatementData>(), StockItemDocuments =  new List<IStockItemDocumentData>()};

            stockItemData.InjectFrom(domainObject);
            // The item is tied to its header through the parent's id.
            stockItemData.StockHeaderId = parentStockRecord.Id;

            // A non-empty id marks an existing item, so only the modified stamps are set. A new
            // item gets a generated id and created stamps. The other pair keeps whatever injection
            // copied.
            if (domainObject.Id != Guid.Empty)
            {
                stockItemData.StockItemId = domainObject.Id;
                stockItemData.ModifiedBy = credential.UserId;
                stockItemData.ModifiedOn = DateTime.Now;
            } else
            {
                stockItemData.StockItemId = GuidComb.NewComb();
                stockItemData.CreatedBy = credential.UserId;
                stockItemData.CreatedOn = DateTime.Now;
            }

            // Each lookup object becomes an id field only when it is present. Otherwise the field
            // keeps its injected value.
            if (domainObject.Currency != null)
            {
                stockItemData.CurrencyId = domainObject.Currency.Id;
            }
            if (domainObject.DispatchCountry != null)
            {
                stockItemData.DispatchCountryId = domainObject.DispatchCountry.Id;
            }
            if (domainObject.OriginCountry != null)
            {
                stockItemData.OriginCountryId = domainObject.OriginCountry.Id;
            }
            if (domainObject.PreferenceCode != null)
            {
                stockItemData.PreferenceCodeId = domainObject.PreferenceCode.Id;
            }
            if (domainObject.ValuationAdjustmentCode != null)
            {
                stockItemData.ValuationAdjustmentCodeId = domainObject.ValuationAdjustmentCode.Id;
            }
            if (domainObject.ValuationMethodCode != null)
            {
                stockItemData.ValuationMethodCodeId = domainObject.ValuationMethodCode.Id;
            }
            if (domainObject.VatRate != null)
            {
                stockItemData.VatRateId = domainObject.VatRate.Id;
            }

            // The site is resolved only when the item has a site short code and the parent carries
            // a non-empty authorisation number, because the lookup needs both values.
            if (!String.IsNullOrEmpty(domainObject.WarehouseSiteShortCode) && parentStockRecord != null && parentStockRecord.WarehouseAuthorisationLookup != null && !String.IsNullOrEmpty(parentStockRecord.WarehouseAuthorisationLookup.WarehouseAuthorisation))
            {
                stockItemData.WarehouseSiteId = lookupService.GetWarehouseSiteByAuthorisationAndShortCode(parentStockRecord.WarehouseAuthorisationLookup.WarehouseAuthorisation,
                                                         domainObject.WarehouseSiteShortCode).Id;
            }



            // An item-level owner is optional. It is mapped like the header owner and its id is
            // written back.
            if (domainObject.Owner != null)
            {
                stockItemData.Owner = domainObject.Owner.ToData(lookupService);
                domainObject.Owner.Id = stockItemData.Owner.StockPartyId;
            }

            // Children are mapped after StockItemId is final, so each receives the item's actual
            // id, including a newly generated one.
            foreach (var stockItemAiStatement in domainObject.StockItemAiStatements)
            {

                var stockItemAiStatementData = stockItemAiStatement.ToData(stockItemData.StockItemId);

                stockItemData.StockItemAiStatements.Add(stockItemAiStatementData);


            }

            foreach (var stockItemDocument in domainObject.StockItemDocuments)
            {
                var stockItemDocumentData = stockItemDocument.ToData(stockItemData.StockItemId);

                stockItemData.StockItemDocuments.Add(stockItemDocumentData);

            }

            // An existing associated item is injected and then linked to this item's id. Without
            // one, a replacement is built from the item's lookup objects. It stores codes rather
            // than ids: the ISO code for countries and Code for the rest, each null when its
            // lookup is absent.
            if(domainObject.AssociatedStockItem != null)
            {
                stockItemData.AssociatedStockItem = new AssociatedStockItemData();
                stockItemData.AssociatedStockItem.InjectFrom(domainObject.AssociatedStockItem);
                stockItemData.AssociatedStockItem.StockItemId = stockItemData.StockItemId;

            }
            else
            {
                var associatedStockItemData = new AssociatedStockItemData();

                associatedStockItemData.StockItemId = stockItemData.StockItemId;
                associatedStockItemData.OriginCountry = domainObject.OriginCountry?.IsoCode;
                associatedStockItemData.Currency = domainObject.Currency?.Code;
                associatedStockItemData.DispatchCountry = domainObject.DispatchCountry?.IsoCode;
                associatedStockItemData.PreferenceCode = domainObject.PreferenceCode?.Code;
                associatedStockItemData.ValuationAdjustmentCode = domainObject.ValuationAdjustmentCode?.Code;
                associatedStockItemData.ValuationMethod = domainObject.ValuationMethodCode?.Code;
                associatedStockItemData.VatRate = domainObject.VatRate?.Code;


                stockItemData.AssociatedStockItem = associatedStockItemData;

            }

            // The final id is written back so the caller's domain item matches the data being
            // saved.
            domainObject.Id = stockItemData.StockItemId;

            return stockItemData;
        }

        /// <summary>
        /// Maps an IStockItemAiStatement to an IStockItemAiStatementData
        /// </summary>
        public static IStockItemAiStatementData ToData(this IStockItemAiStatement domainObject, Guid stockItemId)
        {
            // The statement is injected, tied to the given item id, given a new id when empty, and
            // then has its final id written back.
            IStockItemAiStatementData stockItemAiStatementData = new StockItemAiStatementData();
            stockItemAiStatementData.InjectFrom(domainObject);

            stockItemAiStatementData.StockItemId = stockItemId;
            stockItemAiStatementData.StockItemAiStatementId = domainObject.Id == Guid.Empty
                                                                  ? GuidComb.NewComb() : domainObject.Id;

            domainObject.Id = stockItemAiStatementData.StockItemAiStatementId;

            return stockItemAiStatementData;
        }

        /// <summary>
        /// Maps an IStockItemDocument to an IStockItemDocumentData
        /// </summary>
        public static IStockItemDocumentData ToData(this IStockItemDocument domainObject, Guid stockItemId)
        {
            IStockItemDocumentData stockItemDocumentData = new StockItemDocumentData();
            stockItemDocumentData.InjectFrom(domainObject);

            if(domainObject.Quantity.HasValue)
            {
                stockItemDocumentData.Quantity = Convert.ToDouble(domainObject.Quantity.Value);
            }

            stockItemDocumentData.StockItemId = stockItemId;
            // An empty id gets a new one, and the result is written back to the domain document
            // below.
            stockItemDocumentData.StockItemDocumentId = domainObject.Id == Guid.Empty
                                                            ? GuidComb.NewComb()
                                                            : domainObject.Id;

            domainObject.Id = stockItemDocumentData.StockItemDocumentId;

            return stockItemDocumentData;

        }

    }
}
