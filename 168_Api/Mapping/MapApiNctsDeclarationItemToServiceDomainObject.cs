/*
 * Converts NCTS declaration items received through the API into domain declaration items. Each
 * entity is built through the domain entities provider, and coded values (countries, accounts,
 * document codes, package kinds, payment method, declaration type) are resolved into lookup
 * entities through the lookup service. GetDeclarationItems is the public entry point: it drops
 * null items, maps each one through GetDeclarationItem and sorts the results by item number.
 * GetDeclarationItem calls one helper per party or nested collection, and each collection helper
 * likewise drops null entries and maps the rest one by one. Most lookups use a "[Field]='value'"
 * filter string, with the value passed through EscapeFilterValue first. The class keeps no state
 * beyond the two injected services, so its calls need no particular order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

namespace CYRETIX.Sequoia.Api.Mapping
{
    internal class MapApiNctsDeclarationItemToServiceDomainObject
    {
        /// <summary>
        /// Creates every domain entity here except sensitive goods, which are built directly as
        /// NctsSensitiveGoods.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Resolves each code to a single lookup entity from a filter, and is shared by all the
        /// lookup helpers below.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        public MapApiNctsDeclarationItemToServiceDomainObject(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Returns a new empty list rather than null for null or empty input, so callers can
        /// iterate the result directly. Null elements are skipped. ToList maps every item
        /// immediately, so if any one item fails to parse, the exception leaves this call and no
        /// partial list is returned.
        /// </summary>
        public IList<INctsDeclarationItem> GetDeclarationItems(IList<nctsDeclarationItem> apiNctsDeclarationItems)
        {
            if(apiNctsDeclarationItems == null || !apiNctsDeclarationItems.Any())
            {
                return new List<INctsDeclarationItem>();
            }
            // Sorting happens after mapping, on the parsed integer ItemNumber. Source numbers
            // "10", "2", "1" therefore come out as 1, 2, 10 rather than in string order. Items
            // with equal numbers keep their input order because OrderBy is stable.
            return apiNctsDeclarationItems
                .Where(x => x != null)
                .Select(GetDeclarationItem)
                .OrderBy(x => x.ItemNumber).ToList();
        }

        /// <summary>
        /// Maps one non-null API item field by field. Plain text fields are copied as they are,
        /// while coded fields, parties and nested collections go through the helpers below, each
        /// making its own lookup calls.
        /// </summary>
        private INctsDeclarationItem GetDeclarationItem(nctsDeclarationItem apiNctsDeclarationItem)
        {
            var declarationItem = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationItem>();
            // The declaration type is looked up only when its Specified flag is set; otherwise it
            // stays null whatever declarationType holds.
            declarationItem.DeclarationType = apiNctsDeclarationItem.declarationTypeSpecified ? GetNctsDeclarationTypeLookup(apiNctsDeclarationItem.declarationType) : null;
            declarationItem.DestinationCountry = GetCountryLookup(apiNctsDeclarationItem.destinationCountry);
            declarationItem.DispatchCountry = GetCountryLookup(apiNctsDeclarationItem.dispatchCountry);
            // int.Parse throws on a null or non-numeric item number, and the exception ends
            // GetDeclarationItems. Sensitive goods codes use TryParse instead; this field has no
            // such fallback.
            declarationItem.ItemNumber = int.Parse(apiNctsDeclarationItem.itemNumber);
            declarationItem.GoodsDescription = apiNctsDeclarationItem.goodsDescription;
            declarationItem.CommodityCode = apiNctsDeclarationItem.commodityCode;
            declarationItem.GrossMass = MappingHelperMethods.TruncateDoubleToThreeDecimalPlaces(apiNctsDeclarationItem.grossMass);
            declarationItem.NetMass = MappingHelperMethods.TruncateDoubleToThreeDecimalPlaces(apiNctsDeclarationItem.netMass);
            declarationItem.Containers = apiNctsDeclarationItem.containers;
            // A missing party maps to null. Each present party gets a new entity tagged with the
            // given NctsPartyType, so one API party shape serves all four roles.
            declarationItem.Consignor = GetNctsParty(apiNctsDeclarationItem.consignor, NctsPartyType.Consignor);
            declarationItem.Consignee = GetNctsParty(apiNctsDeclarationItem.consignee, NctsPartyType.Consignee);
            declarationItem.ProducedDocuments = GetProducedDocuments(apiNctsDeclarationItem.producedDocuments);
            declarationItem.Packages = GetPackages(apiNctsDeclarationItem.packages);
            declarationItem.PreviousDocuments = GetPreviousDocuments(apiNctsDeclarationItem.previousDocuments);
            declarationItem.SpecialMentions = GetSpecialMentions(apiNctsDeclarationItem.specialMentions);
            declarationItem.SensitiveGoods = GetSensitiveGoods(apiNctsDeclarationItem.sensitiveGoods);
            // The payment method is always looked up, even when the API value is null or empty,
            // because GetMethodOfPayment lacks the empty check the other lookup helpers have.
            declarationItem.MethodOfPayment = GetMethodOfPayment(apiNctsDeclarationItem.transportChargesPaymentMethod);
            declarationItem.CommercialReferenceNumber = apiNctsDeclarationItem.commercialReference;
            declarationItem.UnDangerousGoodsCode = apiNctsDeclarationItem.unDangerousGoods;
            declarationItem.SecurityConsignor = GetNctsParty(apiNctsDeclarationItem.securityConsignor,
                NctsPartyType.SecurityConsignor);
            declarationItem.SecurityConsignee = GetNctsParty(apiNctsDeclarationItem.securityConsignee,
                NctsPartyType.SecurityConsignee);
            return declarationItem;

        }


        /// <summary>
        /// Builds a [Code] filter from the escaped value. EscapeFilterValue returns null for null
        /// input, and string.Format writes a null argument as nothing, so a missing method still
        /// produces a query.
        /// </summary>
        private IMethodOfPaymentLookup GetMethodOfPayment(string transportChargesPaymentMethod)
        {
            return m_LookupService.GetSingleLookup<IMethodOfPaymentLookup>(
                    string.Format("[Code]='{0}'", EscapeFilterValue(transportChargesPaymentMethod)));
        }


        /// <summary>
        /// Differs from the other collection helpers in three ways. It takes a concrete List. It
        /// returns early only on null; an empty list simply runs no iterations. It builds each
        /// entry as a new NctsSensitiveGoods instead of through the domain entities provider.
        /// </summary>
        private IList<INctsSensitiveGoods> GetSensitiveGoods(List<nctsDeclarationItemSensitiveGoods> sensitiveGoods)
        {
            IList<INctsSensitiveGoods> result = new List<INctsSensitiveGoods>();
            if(sensitiveGoods == null)
            {
                return result;
            }
            foreach(nctsDeclarationItemSensitiveGoods sensitiveGood in sensitiveGoods)
            {
                if(sensitiveGood != null)
                {
                    INctsSensitiveGoods nctsSensitiveGood = new NctsSensitiveGoods();

                    int code;
                    // A code that does not parse as an integer is not an error. For example, code
                    // "A1" leaves Code at its default 0, the quantity is still copied and the
                    // entry is still added.
                    if(int.TryParse(sensitiveGood.code, out code))
                    {
                        nctsSensitiveGood.Code = code;
                    }
                    nctsSensitiveGood.Quantity = sensitiveGood.quantity;
                    result.Add(nctsSensitiveGood);
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the other lookups, this passes the filter template and the enum value as separate
        /// arguments to another GetSingleLookup overload, with no escaping step.
        /// </summary>
        private INctsDeclarationTypeLookup GetNctsDeclarationTypeLookup(nctsDeclarationItemDeclarationType declarationType)
        {
            return m_LookupService.GetSingleLookup<INctsDeclarationTypeLookup>("[Code]='{0}'",declarationType);
        }

        /// <summary>
        /// Returns null when the country or its code is null or empty, so callers can pass absent
        /// countries straight through. Otherwise the code is matched against IsoCode.
        /// </summary>
        private ICountryLookup GetCountryLookup(country apiCountry)
        {
            if(string.IsNullOrEmpty(apiCountry?.code))
            {
                return null;
            }
            return m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("[IsoCode]='{0}'", EscapeFilterValue(apiCountry.code)));
        }

        /// <summary>
        /// Returns null for a missing party. For a present party, copies the identity and address
        /// fields and resolves the linked account and country.
        /// </summary>
        private INctsParty GetNctsParty(nctsParty apiParty, NctsPartyType partyType)
        {
            if(apiParty == null)
            {
                return null;
            }

            var party = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsParty>();
            // The account is resolved from the party's short code, which GetAccountLookup matches
            // against ShortCode. TraderIdentityNumber is copied separately and takes no part in
            // the lookup.
            party.Account = GetAccountLookup(apiParty.shortCode);
            party.AccountType = partyType;
            party.TraderIdentityNumber = apiParty.traderIdentityNumber;
            party.Name = apiParty.name;
            party.ShortCode = apiParty.shortCode;
            party.Street = apiParty.street;
            party.City = apiParty.city;
            party.PostCode = apiParty.postCode;
            party.Country = GetCountryLookup(apiParty.countryCode);
            return party;
        }
        /// <summary>
        /// Returns null for a null or empty value, so a party without a short code simply has no
        /// linked account.
        /// </summary>
        private IAccountLookup GetAccountLookup(string traderIdentityNumber)
        {
            if(string.IsNullOrEmpty(traderIdentityNumber))
            {
                return null;
            }
            return m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("[ShortCode]='{0}'", EscapeFilterValue(traderIdentityNumber)));
        }

        /// <summary>
        /// Returns a new empty list for null or empty input. Otherwise null entries are dropped and
        /// the rest are mapped eagerly in input order.
        /// </summary>
        private IList<INctsDeclarationProducedDocument> GetProducedDocuments(IList<nctsDocument> apiNctsDocuments)
        {
            if(apiNctsDocuments == null || !apiNctsDocuments.Any())
            {
                return new List<INctsDeclarationProducedDocument>();
            }
            return apiNctsDocuments.Where(x => x != null).Select(GetProducedDocument).ToList();
        }

        /// <summary>
        /// Expects a non-null document, which the filter in GetProducedDocuments guarantees. A
        /// blank code leaves Code null rather than failing.
        /// </summary>
        private INctsDeclarationProducedDocument GetProducedDocument(nctsDocument apiNctsDocument)
        {
            var nctsDocumentEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationProducedDocument>();
            nctsDocumentEntity.Code = GetNctsProducedDocumentCodeLookup(apiNctsDocument.code);
            nctsDocumentEntity.OtherInformation = apiNctsDocument.otherInformation;
            nctsDocumentEntity.Reference = apiNctsDocument.reference;
            return nctsDocumentEntity;
        }

        /// <summary>
        /// A null or empty code skips the lookup service entirely and gives null.
        /// </summary>
        private INctsProducedDocumentCodeLookup GetNctsProducedDocumentCodeLookup(string producedDocumentCode)
        {
            if(string.IsNullOrEmpty(producedDocumentCode))
            {
                return null;
            }

            return
                m_LookupService.GetSingleLookup<INctsProducedDocumentCodeLookup>(string.Format(
                        "[Code]='{0}'",
                        EscapeFilterValue(producedDocumentCode)));
        }
        
        /// <summary>
        /// Null or empty input yields a new empty list. Null entries are filtered out first because
        /// GetPreviousDocument does not check its argument.
        /// </summary>
        private IList<INctsDeclarationPreviousDocument> GetPreviousDocuments(IList<nctsPreviousDocument> apiNctsPreviousDocuments)
        {
            if(apiNctsPreviousDocuments== null || !apiNctsPreviousDocuments.Any())
            {
                return new List<INctsDeclarationPreviousDocument>();
            }
            return
                apiNctsPreviousDocuments.Where(x => x!=null)
                                        .Select(GetPreviousDocument)
                                        .ToList();
        }

        private INctsDeclarationPreviousDocument GetPreviousDocument(nctsPreviousDocument apiPreviousDocument)
        {
            var previousDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationPreviousDocument>();
            previousDocument.Type = GetNctsPreviousDocumentTypeLookup(apiPreviousDocument.type);
            previousDocument.OtherInformation = apiPreviousDocument.otherInformation;
            previousDocument.Reference = apiPreviousDocument.reference;

            return previousDocument;
        }

        /// <summary>
        /// Skips the lookup for a null or empty type, so the previous document keeps a null Type.
        /// </summary>
        private INctsPreviousDocumentTypeLookup GetNctsPreviousDocumentTypeLookup(string type)
        {
            if(string.IsNullOrEmpty(type))
            {
                return null;
            }
            return
                m_LookupService.GetSingleLookup<INctsPreviousDocumentTypeLookup>(string.Format("[Code]='{0}'",
                                                                                               EscapeFilterValue(type)));
        }
        
        /// <summary>
        /// Because ToList is eager, a bad package count throws before any package list is returned.
        /// </summary>
        private IList<INctsDeclarationPackage> GetPackages(IList<nctsPackage> apiNctsPackages)
        {
            if(apiNctsPackages == null || !apiNctsPackages.Any())
            {
                return new List<INctsDeclarationPackage>();
            }
            return
                apiNctsPackages.Where(x => x!=null)
                                    .Select(GetNctsDeclarationPackage)
                                    .ToList();
        }

        private INctsDeclarationPackage GetNctsDeclarationPackage(nctsPackage apiNctsPackage)
        {
            var ncstDeclarationPackage = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationPackage>();
            ncstDeclarationPackage.PackageKind = GetPackageKindLookup(apiNctsPackage.kind);
            // int.Parse throws on a null or non-numeric count, and the exception propagates up
            // through GetPackages and GetDeclarationItem to the caller.
            ncstDeclarationPackage.NumberOfPackages = int.Parse(apiNctsPackage.numberOfPackages);
            ncstDeclarationPackage.Marks = apiNctsPackage.marks;
            return ncstDeclarationPackage;
        }

        /// <summary>
        /// A null or empty kind gives null without a lookup call; otherwise the escaped kind is
        /// matched against Code.
        /// </summary>
        private IPackageKindLookup GetPackageKindLookup(string kind)
        {
            if (string.IsNullOrEmpty(kind))
            {
                return null;
            }
            return m_LookupService.GetSingleLookup<IPackageKindLookup>(string.Format("[Code]='{0}'", EscapeFilterValue(kind)));
        }

        /// <summary>
        /// Null or empty input gives a new empty list, and only non-null mentions reach
        /// GetNctsSpecialMention.
        /// </summary>
        private IList<INctsDeclarationSpecialMention> GetSpecialMentions(IList<nctsSpecialMention> apiNctsSpecialMentions)
        {
            if(apiNctsSpecialMentions == null || !apiNctsSpecialMentions.Any())
            {
                return new List<INctsDeclarationSpecialMention>();
            }
            return
               apiNctsSpecialMentions.Where(x => x!=null)
                                          .Select(GetNctsSpecialMention)
                                          .ToList();
        }
        /// <summary>
        /// The export country goes through GetCountryLookup, so a missing country or code leaves
        /// ExportFromCountry null.
        /// </summary>
        private  INctsDeclarationSpecialMention GetNctsSpecialMention(nctsSpecialMention apiNctsSpecialMention)
        {
            var nctsSpecialMention = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationSpecialMention>();
            nctsSpecialMention.ExportFromCountry = GetCountryLookup(apiNctsSpecialMention.exportFromCountry);
            nctsSpecialMention.SpecialMentionCode = apiNctsSpecialMention.specialMentionCode;
            nctsSpecialMention.AdditionalInformation = apiNctsSpecialMention.additionalInformation;
            // IsExportFromEc is assigned only when the API marks it as specified; otherwise the
            // entity keeps the value it was created with.
            if (apiNctsSpecialMention.isExportFromEcSpecified)
            {
                nctsSpecialMention.IsExportFromEc = apiNctsSpecialMention.isExportFromEc;
            }
            return nctsSpecialMention;
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside the quoted filter literal. For
        /// example, A'B becomes A''B, and the filter reads [Code]='A''B'. Null passes through as
        /// null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
