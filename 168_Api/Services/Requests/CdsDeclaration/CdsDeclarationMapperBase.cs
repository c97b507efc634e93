/*
 * Maps incoming CDS declaration request data onto domain entities that are created through the
 * injected domain entities provider, using protected helpers that a mapper class calls for each
 * part of a declaration or item. A party is filled either from a matching account found through
 * the lookup service (short code first, then external id) or from its own fields. Most list
 * helpers append one new entity per input entry to a collection on the declaration or item,
 * numbering entries 1, 2, 3 in input order. Value build-up mapping also derives an apportionment
 * mode, and previous-document mapping can append a generated DCR entry for the declaration UCR.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
	public class CdsDeclarationMapperBase
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		public CdsDeclarationMapperBase(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_LookupService = lookupService;
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		/// <summary>
		/// Returns null for a null party. A matched account replaces every party field, and only
		/// that path sets AssociatedAccountId and truncates name and street. When shouldMapEori is
		/// false, IdentificationNumber is left null on both paths.
		/// </summary>
		protected ICdsDeclarationParty MapParty(partyType party, bool shouldMapEori = true, int nameLength = 70, int streetLength = 70)
		{
			if (party == null)
			{
				return null;
			}

			var partyDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			var matchingAccountLookup = LookupCustomerAccountId(party);

			if (matchingAccountLookup != null)
			{
				// The account's data wins over the party's own name and address, even when the
				// party supplies them.
				MapFromMatchedCrmAccountLookup(shouldMapEori, partyDomain, matchingAccountLookup, nameLength, streetLength);
			}
			else
			{
				// Unmatched party fields are copied as given, with no length truncation.
				partyDomain.IdentificationNumber = shouldMapEori ? party.eori : null;
				partyDomain.Name = party.name;
				partyDomain.Street = party.street;
				partyDomain.City = party.city;
				partyDomain.PostCode = party.postcode;
				partyDomain.Country = party.countrycode;
			}

			return partyDomain;
		}

		/// <summary>
		/// Name and street are cut to the caller's limits (70 characters by default); city, post
		/// code and country are copied unchanged.
		/// </summary>
		private static void MapFromMatchedCrmAccountLookup(bool mapEori, ICdsDeclarationParty partyDomain, IAccountLookup matchingAccountLookup, int nameLength, int streetLength)
		{
			partyDomain.IdentificationNumber = mapEori ? matchingAccountLookup.Eori : null;
			partyDomain.Name = TruncateField(matchingAccountLookup.Name, nameLength);
			partyDomain.Street = TruncateField(matchingAccountLookup.Street, streetLength);
			partyDomain.City = matchingAccountLookup.City;
			partyDomain.PostCode = matchingAccountLookup.PostCode;
			partyDomain.Country = matchingAccountLookup.CountryCode;
			partyDomain.AssociatedAccountId = matchingAccountLookup.Id;
		}

		/// <summary>
		/// Null or empty input is returned as is. Only longer values are cut, e.g. "ABCDEF" with
		/// size 4 gives "ABCD", so output length never exceeds size.
		/// </summary>
		private static string TruncateField(string field, int size)
		{
			if (!string.IsNullOrEmpty(field) && field.Length > size)
			{
				return field.Substring(0, size);
			}

			return field;
		}

		/// <summary>
		/// Returns null when neither identifier is supplied or neither lookup finds an account.
		/// </summary>
		private IAccountLookup LookupCustomerAccountId(partyType party)
		{
			IAccountLookup accountLookup = null;
			if (!string.IsNullOrEmpty(party.shortcode))
			{
				// Each single quote is doubled so a value such as O'Neil stays inside the quoted
				// filter literal as O''Neil.
				accountLookup = LookupServiceExtensions.GetSingleLookup<IAccountLookup>(m_LookupService, "ShortCode = '{0}'", party.shortcode.Replace("'", "''"));
			}
			// The external id is tried only when there is no short code or the short code matched
			// nothing.
			if (accountLookup == null && !string.IsNullOrEmpty(party.externalId))
			{
				accountLookup = LookupServiceExtensions.GetSingleLookup<IAccountLookup>(m_LookupService, "ExternalId = '{0}'", party.externalId.Replace("'", "''"));
			}
			return accountLookup;
		}

		/// <summary>
		/// The list must be non-null because Any() is called on it. An empty list with an airport
		/// still creates the value build-up, with mode "Value" and no entries.
		/// </summary>
		protected void MapAdditionsAndDeductions(IList<additionOrDeduction> additionsAndDeductions, string airportOfLoading, ICdsDeclaration declarationDomain)
		{
			if (!additionsAndDeductions.Any() && string.IsNullOrEmpty(airportOfLoading))
			{
				return; //No value build up returns
			}
			// An existing value build-up is reused, but its airport and apportionment mode are
			// overwritten and new entries are appended after any already present.
			if (declarationDomain.ValueBuildUp == null)
			{
			    	declarationDomain.ValueBuildUp = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsValueBuildUp>();
			}

               declarationDomain.ValueBuildUp.AirportOfLoading = airportOfLoading;
               declarationDomain.ValueBuildUp.ApportionmentMode = GetApportionmentMode(additionsAndDeductions);
			int orderCounter = 0;

			foreach (var additionOrDeductionType in additionsAndDeductions)
			{
				orderCounter++;
				var additionsDeductions = additionOrDeductionType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				declarationDomain.ValueBuildUp.OtherAdditionsAndDeductions.Add(additionsDeductions);
			}
		}

		/// <summary>
		/// An input holder is skipped when the declaration already has the same type/identifier
		/// pair, and this includes pairs added earlier in the same loop, so duplicates in the input
		/// collapse to one entry.
		/// </summary>
		protected void MapAuthorisationHolders(IList<authorisationHolder> authorisationHolders, ICdsDeclaration declarationDomain)
		{
			foreach (var authorisationHolder in authorisationHolders)
			{
				if (!declarationDomain.AuthorisationHolders.Any(x => x.Code == authorisationHolder.type && x.Identifier == authorisationHolder.identifier))
				{
					// The order follows the highest existing order rather than the count. With
					// existing orders 1 and 3 the new holder gets 4, and an empty collection gives
					// 1.
					int maxOrder = declarationDomain.AuthorisationHolders.Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;
					var authorisationHolderDomain = authorisationHolder.ToDomain(m_DomainEntitiesProvider, maxOrder);

					declarationDomain.AuthorisationHolders.Add(authorisationHolderDomain);
				}
			}
		}

		/// <summary>
		/// The counter is local to this call, so calling it again on the same declaration appends
		/// further containers numbered from 1 again. The same holds for every counter-based helper
		/// below.
		/// </summary>
		protected void MapContainers(IList<string> containers, ICdsDeclaration declarationDomain)
		{
			int orderCounter = 0;
			foreach (var containerNumber in containers)
			{
				orderCounter++;
				var container = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsContainer>();
				container.Number = containerNumber;
				container.Order = orderCounter;

				declarationDomain.Containers.Add(container);
			}
		}

		protected void MapRoutingCountries(IList<string> routingCountries, ICdsDeclaration declarationDomain)
		{
			int orderCounter = 0;
			foreach (var routingCountry in routingCountries)
			{
				orderCounter++;
				var country = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationRoutingCountry>();
				country.Country = routingCountry;
				country.Order = orderCounter;

				declarationDomain.RoutingCountries.Add(country);
			}
		}

		protected void MapSeals(IList<string> seals, ICdsDeclaration declarationDomain)
		{
			int orderCounter = 0;
			foreach (var seal in seals)
			{
				orderCounter++;
				var cdsDeclarationSeal = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationSeal>();
				cdsDeclarationSeal.IdentificationNumber = seal;
				cdsDeclarationSeal.Order = orderCounter;

				declarationDomain.Seals.Add(cdsDeclarationSeal);
			}
		}

		protected void MapSupplyChainActors(IList<supplyChainActor> additionalSupplyChainActors, ICdsDeclaration declarationDomain)
		{
			int orderCounter = 0;
			foreach (var supplyChainActorType in additionalSupplyChainActors)
			{
				orderCounter++;
				var supplyChainActor = supplyChainActorType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				declarationDomain.AdditionalSupplyChainActors.Add(supplyChainActor);
			}
		}

		/// <summary>
		/// Input documents are appended in order first, so the UCR check below also sees them along
		/// with any documents already on the declaration.
		/// </summary>
		protected void MapPreviousDocuments(IList<previousDocument> previousDocuments, ICdsDeclaration declarationDomain, string declarationUcr, string category)
		{
			int orderCounter = 0;
			foreach (var previousDocument in previousDocuments)
			{
				orderCounter++;

				var cdsPreviousDocument = previousDocument.ToDomain(m_DomainEntitiesProvider, orderCounter);

				declarationDomain.PreviousDocuments.Add(cdsPreviousDocument);
			}

			// No DCR entry is generated for a null or empty UCR, or when a DCR document with that
			// reference already exists.
			if (string.IsNullOrEmpty(declarationUcr) ||
				PreviousDocumentForDeclarationUcrAlreadyExists(declarationDomain.PreviousDocuments, declarationUcr))
			{
				return; // No additional previous document to build
			}

			var cdsGeneratedPreviousDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
			cdsGeneratedPreviousDocument.Category = category;
			cdsGeneratedPreviousDocument.Type = "DCR";
			cdsGeneratedPreviousDocument.Reference = declarationUcr.Trim();
			// The generated entry is numbered one past the documents added in this call: two input
			// documents give 1 and 2, and the DCR gets 3. Documents that were already present are
			// not counted.
			cdsGeneratedPreviousDocument.Order = ++orderCounter;

			declarationDomain.PreviousDocuments.Add(cdsGeneratedPreviousDocument);
		}

		/// <summary>
		/// Type and reference match case-insensitively. Only the UCR is trimmed; stored references
		/// are compared as they are.
		/// </summary>
		private static bool PreviousDocumentForDeclarationUcrAlreadyExists(IList<ICdsPreviousDocument> previousDocuments, string declarationUcr)
		{
			return previousDocuments.Any(x =>
					"DCR".Equals(x.Type, StringComparison.InvariantCultureIgnoreCase) &&
					declarationUcr.Trim().Equals(x.Reference, StringComparison.InvariantCultureIgnoreCase));
		}

		protected void MapGuarantees(IList<guarantee> guarantees, ICdsDeclaration declarationDomain)
		{
			int orderCounter = 0;
			foreach (var guaranteeType in guarantees)
			{
				orderCounter++;
				var guarantee = guaranteeType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				declarationDomain.Guarantees.Add(guarantee);
			}
		}

		protected void MapFiscalReferences(IList<fiscalReference> additionalFiscalReferences, ICdsDeclaration declarationDomain)
		{
			int orderCounter = 0;
			foreach (var fiscalReferenceType in additionalFiscalReferences)
			{
				orderCounter++;
				var fiscalReference = fiscalReferenceType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				declarationDomain.AdditionalFiscalReferences.Add(fiscalReference);
			}
		}

		/// <summary>
		/// Fills the item's additional information, while MapAdditionalInformation below fills the
		/// declaration-level collection in the same way.
		/// </summary>
		protected void MapItemAdditionalInformations(IList<additionalInformation> additionalInformations, ICdsDeclarationItem domainItem)
		{
			int orderCounter = 0;
			foreach (var additionalInformationType in additionalInformations)
			{
				orderCounter++;
				var additionalInformation = additionalInformationType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				domainItem.AdditionalInformation.Add(additionalInformation);
			}
		}

		protected void MapAdditionalInformation(IList<additionalInformation> additionalInformations, ICdsDeclaration domain)
		{
			int orderCounter = 0;
			foreach (var additionalInformationType in additionalInformations)
			{
				orderCounter++;
				var additionalInformation = additionalInformationType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				domain.AdditionalInformation.Add(additionalInformation);
			}
		}

		protected void MapItemSupplyChainActors(IList<supplyChainActor> additionalSupplyChainActors, ICdsDeclarationItem domainItem)
		{
			int orderCounter = 0;
			foreach (var supplyChainActorType in additionalSupplyChainActors)
			{
				orderCounter++;
				var supplyChainActor = supplyChainActorType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				domainItem.SupplyChainActors.Add(supplyChainActor);
			}
		}

		protected void MapItemFiscalReferences(IList<fiscalReference> additionalFiscalReferences, ICdsDeclarationItem domainItem)
		{
			int orderCounter = 0;
			foreach (var fiscalReferenceType in additionalFiscalReferences)
			{
				orderCounter++;
				var fiscalReference = fiscalReferenceType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				domainItem.FiscalReferences.Add(fiscalReference);
			}
		}

		/// <summary>
		/// Unlike MapAdditionsAndDeductions, this leaves the value build-up and apportionment mode
		/// untouched and appends directly to the item.
		/// </summary>
		protected void MapItemAdditionsAndDeductions(IList<additionOrDeduction> additionsOrDeductions, ICdsDeclarationItem domainItem)
		{
			int orderCounter = 0;
			foreach (var additionsOrDeductionType in additionsOrDeductions)
			{
				orderCounter++;
				ICdsAdditionsDeductions additionsOrDeduction = additionsOrDeductionType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				domainItem.AdditionsAndDeductions.Add(additionsOrDeduction);
			}
		}

		protected void MapItemDocumentCertificates(IList<documentAndCertificate> documentsAndCertificates, ICdsDeclarationItem domainItem)
		{
			int orderCounter = 0;
			foreach (var documentCertificateAuthorisationReferenceType in documentsAndCertificates)
			{
				orderCounter++;
				var documentCertificateAuthorisationReference = documentCertificateAuthorisationReferenceType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				domainItem.DocumentCertificateAuthorisationReferences.Add(documentCertificateAuthorisationReference);
			}
		}

		protected void MapItemContainers(IList<string> containers, ICdsDeclarationItem domainItem)
		{
			int orderCounter = 0;
			foreach (var containerNumber in containers)
			{
				orderCounter++;
				var container = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsContainer>();
				container.Number = containerNumber;
				container.Order = orderCounter;

				domainItem.Containers.Add(container);
			}
		}

		protected void MapItemPreviousDocuments(IList<previousDocument> previousDocuments, ICdsDeclarationItem domainItem)
		{
			int orderCounter = 0;
			foreach (var previousDocumentType in previousDocuments)
			{
				orderCounter++;
				var previousDocument = previousDocumentType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				domainItem.PreviousDocuments.Add(previousDocument);
			}
		}

		protected void MapItemTaxLines(IList<taxline> taxlines, ICdsDeclarationItem domainItem)
		{
			int orderCounter = 0;
			foreach (var taxlineType in taxlines)
			{
				orderCounter++;
				var taxline = taxlineType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				domainItem.Taxlines.Add(taxline);
			}
		}

		protected void MapItemPackages(IList<package> packages, ICdsDeclarationItem domainItem)
		{
			int orderCounter = 0;
			foreach (var packageType in packages)
			{
				orderCounter++;
				var package = packageType.ToDomain(m_DomainEntitiesProvider, orderCounter);

				domainItem.Packages.Add(package);
			}
		}

		/// <summary>
		/// Each code string becomes its own entity with its input position as order. Null or
		/// duplicate strings are added as they are.
		/// </summary>
		protected void MapCommodityAdditionalCodes(IList<string> additionalCommodityCodes, ICdsDeclarationItem domainItem)
		{
			int orderCounter = 0;
			foreach (var additionalCommodityCode in additionalCommodityCodes)
			{
				orderCounter++;
				var commodityAdditionalCode = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();
				commodityAdditionalCode.Code = additionalCommodityCode;
				commodityAdditionalCode.Order = orderCounter;

				domainItem.CommodityAdditionalCodes.Add(commodityAdditionalCode);
			}
		}

		protected void MapAdditionalProcedureCodes(IList<string> additionalProcedureCodes, ICdsDeclarationItem domainItem)
		{
			int orderCounter = 0;
			foreach (var additionalProcedureCode in additionalProcedureCodes)
			{
				orderCounter++;
				var procedureCode = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>();
				procedureCode.Code = additionalProcedureCode;
				procedureCode.Order = orderCounter;

				domainItem.AdditionalProcedureCodes.Add(procedureCode);
			}
		}

		/// <summary>
		/// Returns "Gross Mass" when at least one entry has a code in this set, and otherwise
		/// "Value", which includes the empty list.
		/// </summary>
		private string GetApportionmentMode(IList<additionOrDeduction> additionsAndDeductions)
		{

			var valueCodes = new[] { "AS", "AQ", "BH", "BI", "AK", "AT", "AW" };
			// Contains uses case-sensitive string equality, so a lowercase code or a null code
			// does not count as a match.
			if (!additionsAndDeductions.Any(x => valueCodes.Contains(x.code)))
			{
				return "Value";
			}

			return "Gross Mass";
		}

		/// <summary>
		/// Explicit country arguments take precedence. Either one being non-empty stops the choice
		/// from being used, even if the other is empty.
		/// </summary>
		protected void MapOriginCountry(string originCountry, string countryOfPreferentialOrigin, countryChoice countryChoice, ICdsDeclarationItem domainItem)
		{
			bool countryOfOriginMapped = false;
			if (!string.IsNullOrEmpty(originCountry))
			{
				domainItem.CountryOfOrigin = originCountry;
				countryOfOriginMapped = true;
			}

			if (!string.IsNullOrEmpty(countryOfPreferentialOrigin))
			{
				domainItem.CountryPreferentialOrigin = countryOfPreferentialOrigin;
				countryOfOriginMapped = true;
			}

			// The country choice fills at most one field, and only when both explicit values are
			// null or empty.
			if (countryOfOriginMapped)
			{
				return;
			}

			// Reached only when both explicit values are empty, so countryChoice must then be
			// non-null. Any other element name leaves both item fields unchanged.
			switch (countryChoice.ItemElementName)
			{
				case CountryChoiceType.countryOfPreferentialOrigin:
					domainItem.CountryPreferentialOrigin = countryChoice.Item;
					break;
				case CountryChoiceType.countryOfOrigin:
					domainItem.CountryOfOrigin = countryChoice.Item;
					break;
			}
		}
	}
}
