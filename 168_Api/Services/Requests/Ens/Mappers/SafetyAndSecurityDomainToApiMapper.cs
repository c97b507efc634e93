/*
 * Converts a safety-and-security declaration domain object into the API's ENS headerData message,
 * with its items, packages, produced documents, containers and parties. MapDeclarationDomainToApi
 * is the only public entry point. It fills the header's simple fields, then its parties, then its
 * lists, and then builds one itemData per domain item through the item helpers. Every party, at
 * header or item level, passes through MapParty. MapParty drops null or blank parties and may ask
 * the lookup service for an account's external id. Most empty source collections become null API
 * lists rather than empty ones, and the mapper keeps no per-call state.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain.Ens;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Api.Services.Requests.Ens.Mappers
{
    public class SafetyAndSecurityDomainToApiMapper
    {
		/// <summary>
		/// The logger is resolved from this class's type by reflection and is used only for the
		/// debug message written before each account lookup.
		/// </summary>
		private readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This service is injected and stored; it is queried only in GetExternalIdFromCrmAccount,
        /// at most once per party that has a short code and an associated account.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        public SafetyAndSecurityDomainToApiMapper(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }
		
		/// <summary>
		/// A null declaration gives null. The items list is assigned only when the source items are
		/// non-null and non-empty; otherwise it keeps whatever default headerData gives it.
		/// </summary>
		public headerData MapDeclarationDomainToApi(ISafetyAndSecurityDeclaration domainObject)
		{
            if (domainObject == null)
                 return null;
			var ensHeader = new headerData();

            MapHeaderSimpleProperties(domainObject, ensHeader);

            MapHeaderParties(domainObject, ensHeader);

            MapHeaderLists(domainObject, ensHeader);

            if (domainObject.Items != null && domainObject.Items.Any())
            {
                ensHeader.items = MapItems(domainObject.Items);
            }

			return ensHeader;
		} 

        private void MapHeaderLists(ISafetyAndSecurityDeclaration domainObject, headerData ensHeader)
        {
            // Seals and Itineraries must be non-null, since Any() throws on a null source. An
            // empty collection maps to null, and a non-empty one maps to a list of seal numbers or
            // countries in source order.
            ensHeader.seals = !domainObject.Seals.Any() ? null : domainObject.Seals.Select(safetyAndSecuritySeal => safetyAndSecuritySeal.IdentificationNumber).ToList();
            ensHeader.routingCountries = domainObject.Itineraries.Any() ? domainObject.Itineraries.Select(x => x.Country).ToList() : null;
        }

        private void MapHeaderParties(ISafetyAndSecurityDeclaration domainObject, headerData ensHeader)
        {
            ensHeader.consignor = MapParty(domainObject.Consignor);
            ensHeader.consignee = MapParty(domainObject.Consignee);
            ensHeader.notifyParty = MapParty(domainObject.NotifyParty);
            ensHeader.lodgingPerson = MapParty(domainObject.LodgingSummaryDeclarationPerson);
            ensHeader.carrier = MapParty(domainObject.EntryCarrierTrader);
        }

        private void MapHeaderSimpleProperties(ISafetyAndSecurityDeclaration domainObject, headerData ensHeader)
        {
            ensHeader.traderReference = domainObject.TraderReference;
            // The nullable values are turned into their ToString text only when present; absent
            // values become null strings, not "0" or an empty string.
            ensHeader.borderTransportMode = domainObject.BorderTransportMode.HasValue ? domainObject.BorderTransportMode.Value.ToString() : null;
            ensHeader.borderTransportIdentity = domainObject.TransportIdentityAtBorder;
            ensHeader.borderTransportCountry = domainObject.TransportCountryAtBorder;
            ensHeader.totalPackages = domainObject.TotalPackages.HasValue ? domainObject.TotalPackages.Value.ToString() : null;

            // The paired Specified flag follows the XmlSerializer convention for value types. It
            // marks grossMass as present, so a missing mass is told apart from a real zero.
            if (domainObject.TotalGrossMass != null)
            {
                ensHeader.grossMass = domainObject.TotalGrossMass.GetValueOrDefault();
                ensHeader.grossMassSpecified = true;
            }
            ensHeader.specificCircumstanceIndicator = domainObject.SpecificCircumstanceIndicator;
            ensHeader.transportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment;
            ensHeader.commercialReferenceNumber = domainObject.CommercialReferenceNumber;
            ensHeader.conveyanceReferenceNumber = domainObject.ConveyanceReferenceNumber;
            ensHeader.placeOfLoading = domainObject.PlaceOfLoading;
            ensHeader.placeOfUnloading = domainObject.PlaceOfUnloading;

            // The arrival office and arrival time are copied only when the first-entry office
            // exists. The time is copied and flagged as specified only when that office also
            // carries an expected arrival.
            if (domainObject.CustomsOfficeFirstEntry != null)
            {
                ensHeader.arrivalCustomsOffice = domainObject.CustomsOfficeFirstEntry.ReferenceNumber;
                if (domainObject.CustomsOfficeFirstEntry.ExpectedDateOfArrivalUtc != null)
                {
                    ensHeader.arrivalDateTime = domainObject.CustomsOfficeFirstEntry.ExpectedDateOfArrivalUtc.GetValueOrDefault();
                    ensHeader.arrivalDateTimeSpecified = true;
                }
            }
        }

        /// <summary>
        /// The result has one itemData for each domain item, kept in source order; the caller
        /// passes a non-null list.
        /// </summary>
        private System.Collections.Generic.List<itemData> MapItems(System.Collections.Generic.List<ISafetyAndSecurityDeclarationItem> domainObjectItems)
        {
            var items = new System.Collections.Generic.List<itemData>();

            foreach (var safetyAndSecurityDeclarationItem in domainObjectItems)
            {
                var newItem = new itemData();

                MapItemSimpleProperties(newItem, safetyAndSecurityDeclarationItem);
                MapItemParties(newItem, safetyAndSecurityDeclarationItem);

                MapItemLists(safetyAndSecurityDeclarationItem, newItem);

                items.Add(newItem);
            }

            return items;
        } 

        private void MapItemLists(ISafetyAndSecurityDeclarationItem safetyAndSecurityDeclarationItem, itemData newItem)
        {
            // Packages, Containers, ProducedDocuments and SpecialMentions must each be non-null,
            // because Any() is called on them directly. Each empty one is mapped to null instead
            // of an empty list.
            newItem.packages = !safetyAndSecurityDeclarationItem.Packages.Any() ? null : MapPackages(safetyAndSecurityDeclarationItem.Packages);
            newItem.containers = safetyAndSecurityDeclarationItem.Containers.Any() ? safetyAndSecurityDeclarationItem.Containers.Select(x => x.Number).ToList() : null;
            newItem.producedDocuments = !safetyAndSecurityDeclarationItem.ProducedDocuments.Any() ? null : MapProducedDocument(safetyAndSecurityDeclarationItem.ProducedDocuments);
            newItem.specialMentions = safetyAndSecurityDeclarationItem.SpecialMentions.Any() ? safetyAndSecurityDeclarationItem.SpecialMentions.Select(x => x.AdditionalInformationCoded).ToList() : null;
        }

        private void MapItemParties(itemData newItem, ISafetyAndSecurityDeclarationItem safetyAndSecurityDeclarationItem)
        {
            newItem.consignee = MapParty(safetyAndSecurityDeclarationItem.Consignee);
            newItem.consignor = MapParty(safetyAndSecurityDeclarationItem.Consignor);
            newItem.notifyParty = MapParty(safetyAndSecurityDeclarationItem.NotifyParty);
        }

        private void MapItemSimpleProperties(itemData newItem, ISafetyAndSecurityDeclarationItem safetyAndSecurityDeclarationItem)
        {
            // ItemNumber is sent as its text form, so item 3 becomes "3".
            newItem.number = safetyAndSecurityDeclarationItem.ItemNumber.ToString();
            newItem.commercialReferenceNumber = safetyAndSecurityDeclarationItem.CommercialReferenceNumber;
            newItem.commodityCode = safetyAndSecurityDeclarationItem.CommodityCode;
            newItem.goodsDescription = safetyAndSecurityDeclarationItem.GoodsDescription;
            newItem.placeOfLoading = safetyAndSecurityDeclarationItem.PlaceOfLoading;
            newItem.placeOfUnloading = safetyAndSecurityDeclarationItem.PlaceOfUnloading;
            newItem.transportChargesMethodOfPayment = safetyAndSecurityDeclarationItem.TransportChargesMethodOfPayment;
            newItem.undgCode = safetyAndSecurityDeclarationItem.DangerousGoodsCode;

            // The same presence rule as the header gross mass applies: grossMassSpecified is set
            // only when the item has a mass.
            if (safetyAndSecurityDeclarationItem.GrossMass != null)
            {
                newItem.grossMass = safetyAndSecurityDeclarationItem.GrossMass.GetValueOrDefault();
                newItem.grossMassSpecified = true;
            }
        }

        /// <summary>
        /// Each document contributes only its reference and type, in source order.
        /// </summary>
        private System.Collections.Generic.List<documentDetails> MapProducedDocument(System.Collections.Generic.List<ISafetyAndSecurityDocument> producedDocuments)
        {
            var documentDetailsList = new System.Collections.Generic.List<documentDetails>();
            foreach (var document in producedDocuments)
            {
                var mappedDocument = new documentDetails();
                mappedDocument.reference = document.Reference;
                mappedDocument.type = document.Type;
                documentDetailsList.Add(mappedDocument);
            }
            return documentDetailsList;
        }       

        private System.Collections.Generic.List<packageDetails> MapPackages(System.Collections.Generic.List<ISafetyAndSecurityPackage> domainPackages)
        {
            var apiPackageDetails = new System.Collections.Generic.List<packageDetails>();
            foreach (var package in domainPackages)
            {
                var apiPackageDetail = new packageDetails();
                apiPackageDetail.kind = package.Type;
                apiPackageDetail.marks = package.Marks;
                // Piece and package counts become strings only when present. When absent they are
                // left unassigned rather than set to "0".
                if (package.NumberOfPieces != null)
                {
                    apiPackageDetail.numberOfPieces = package.NumberOfPieces.Value.ToString();
                }

                if (package.NumberOfPackages != null)
                {
                    apiPackageDetail.numberOfPackages = package.NumberOfPackages.Value.ToString();
                }
                apiPackageDetails.Add(apiPackageDetail);
            }
            return apiPackageDetails;
        }

    	/// <summary>
    	/// A party that is null, or that has every address and identifier field blank, yields null,
    	/// so the API message simply omits it. Name is not part of the blank test. For example, a
    	/// party with only Name "X" set maps to null and its name is lost.
    	/// </summary>
    	private ensPartyType MapParty(ISafetyAndSecurityParty domainObjectParty)
        {
            if (domainObjectParty == null)
                return null;

            if (IsEmptyParty(domainObjectParty))
                return null;

            var ensParty = new ensPartyType();
            ensParty.shortcode = domainObjectParty.ShortCode;
            ensParty.name = domainObjectParty.Name;
            ensParty.city = domainObjectParty.City;
            ensParty.countrycode = domainObjectParty.Country;
            ensParty.eori = domainObjectParty.IdentificationNumber;
            ensParty.postcode = domainObjectParty.PostCode;
            ensParty.street = domainObjectParty.Street;

            // An external id is looked up only when the party has a non-empty short code and a
            // non-null AssociatedAccountId. The lookup itself is keyed on the short code, not on
            // the account id.
            if (!string.IsNullOrEmpty(domainObjectParty.ShortCode))
            {
                if (domainObjectParty.AssociatedAccountId != null)
                {
                    ensParty.externalId = GetExternalIdFromCrmAccount(domainObjectParty);
                }
            }

            return ensParty;
        }

        /// <summary>
        /// The result is true only when all six of City, Country, IdentificationNumber, PostCode,
        /// Street and ShortCode are null or empty; Name is ignored.
        /// </summary>
        private bool IsEmptyParty(ISafetyAndSecurityParty domainObjectParty)
        {
            return (string.IsNullOrEmpty(domainObjectParty.City) &&
                    string.IsNullOrEmpty(domainObjectParty.Country) &&
                    string.IsNullOrEmpty(domainObjectParty.IdentificationNumber) &&
                    string.IsNullOrEmpty(domainObjectParty.PostCode) &&
                    string.IsNullOrEmpty(domainObjectParty.Street) &&
                    string.IsNullOrEmpty(domainObjectParty.ShortCode));
        }

        /// <summary>
        /// The null and short-code guard repeats MapParty's check, so the method also gives null
        /// when called on its own with an unusable party.
        /// </summary>
        private string GetExternalIdFromCrmAccount(ISafetyAndSecurityParty domainObjectParty)
        {
            if (domainObjectParty == null || string.IsNullOrEmpty(domainObjectParty.ShortCode))
                return null;

            Logger.Debug(x => x.Message("Calling Lookup service to get account lookup for Party with ShortCode: [{0}]", domainObjectParty.ShortCode));
            // Single quotes in the short code are doubled before the code is placed inside the
            // quoted filter text. For example, AB'C is sent as AB''C, so the quote does not end
            // the literal early.
            var accountLookup = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", domainObjectParty.ShortCode.Replace("'", "''"));
            // When no matching account is found, externalId stays null, and the party is still
            // mapped with its other fields.
            return accountLookup == null ? null : accountLookup.ExternalId;
        }
    }
}
