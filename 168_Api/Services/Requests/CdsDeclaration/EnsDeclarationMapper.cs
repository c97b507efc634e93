/*
 * Maps an incoming ENS request into a new safety-and-security declaration, creating every entity
 * through the domain entities provider and copying request fields onto it. Create and update share
 * one mapping path. Update then copies the identity and status fields from the stored declaration
 * onto the freshly mapped one. Each party is looked up as an account, first by short code and then
 * by external id; a match replaces the request's own name and address with the account's, cut to
 * fixed lengths. Child lists that are null in the request stay null, and numeric strings that fail
 * to parse leave the target property unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain.Ens;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
	internal class EnsDeclarationMapper
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ISequoiaEntityLookupService m_LookupService;
		/// <summary>
		/// The logger is keyed to the declaring type found by reflection, so every instance shares
		/// one logging service.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		public EnsDeclarationMapper(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_LookupService = lookupService;
		}

		#region Create ENS

		/// <summary>
		/// Only the request's header data is mapped. The local reference number comes from the
		/// caller, not from the request body.
		/// </summary>
		internal ISafetyAndSecurityDeclaration CreateEnsDeclarationFromRequest( ensDeclaration ensDeclaration,
																				string localReferenceNumber,
																				SequoiaApiResponse response )
		{
			headerData headerData = ensDeclaration.declarationData;
			return CreateMappedDeclaration( localReferenceNumber, headerData );
		}

		/// <summary>
		/// Builds a whole new entity graph on each call. headerData must not be null, and neither
		/// may its items list, because MapItems sorts it without a null check.
		/// </summary>
		private ISafetyAndSecurityDeclaration CreateMappedDeclaration( string localReferenceNumber, headerData headerData )
		{
			Logger.Debug( x => x.Message( "Populating a new safety and security declaration for LRN: [{0}] from request", localReferenceNumber ) );

			var domain = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDeclaration>();
			domain.LocalReferenceNumber = localReferenceNumber;
			domain.TraderReference = headerData.traderReference;
			domain.Consignor = MapParty( headerData.consignor );
			domain.Consignee = MapParty( headerData.consignee );
			domain.LodgingSummaryDeclarationPerson = MapParty( headerData.lodgingPerson );
			domain.NotifyParty = MapParty( headerData.notifyParty );
			domain.EntryCarrierTrader = MapParty( headerData.carrier );

			// Both the empty check and TryParse must pass before TotalPackages is set. For
			// example, "12" gives 12, while "12a" or an empty string leaves the property at the
			// new entity's default.
			int totalPackages;
			if( !String.IsNullOrEmpty( headerData.totalPackages ) &&
				int.TryParse( headerData.totalPackages, out totalPackages ) )
			{
				domain.TotalPackages = totalPackages;
			}

			int borderTransportMode;
			if( !String.IsNullOrEmpty( headerData.borderTransportMode ) &&
				int.TryParse( headerData.borderTransportMode, out borderTransportMode ) )
			{
				domain.BorderTransportMode = borderTransportMode;
			}

			domain.TransportCountryAtBorder = headerData.borderTransportCountry;
			domain.TransportIdentityAtBorder = headerData.borderTransportIdentity;
			domain.CommercialReferenceNumber = headerData.commercialReferenceNumber;
			domain.ConveyanceReferenceNumber = headerData.conveyanceReferenceNumber;
			domain.PlaceOfLoading = headerData.placeOfLoading;
			domain.PlaceOfUnloading = headerData.placeOfUnloading;
			// The customs office entity is created even when the request gives no arrival office,
			// so CustomsOfficeFirstEntry is never null after mapping.
			domain.CustomsOfficeFirstEntry =
				m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityCustomsOffice>();
			domain.CustomsOfficeFirstEntry.ReferenceNumber = headerData.arrivalCustomsOffice;
			// The Specified flags follow the XML serializer convention for optional value types;
			// without the flag, arrivalDateTime would hold its default value rather than a real
			// date.
			if( headerData.arrivalDateTimeSpecified )
			{
				domain.CustomsOfficeFirstEntry.ExpectedDateOfArrivalUtc = headerData.arrivalDateTime;
			}

			if( headerData.grossMassSpecified )
			{
				domain.TotalGrossMass = headerData.grossMass;
			}

			domain.TransportChargesMethodOfPayment = headerData.transportChargesMethodOfPayment;
			domain.SpecificCircumstanceIndicator = headerData.specificCircumstanceIndicator;
			// Routing countries are mapped in the order the request gives them, so the itinerary
			// order is kept.
			domain.Itineraries = MapItineraries( headerData.routingCountries );
			domain.Seals = MapSeals( headerData.seals );

			domain.Items = MapItems( headerData.items );

			return domain;
		}

		#endregion

		#region Update ENS

		/// <summary>
		/// The declaration is rebuilt from the request rather than merged. Only Id,
		/// MovementReferenceNumber and the status fields survive from the stored record; every
		/// other value, including child lists, is replaced by the request's values, even when those
		/// are null.
		/// </summary>
		public ISafetyAndSecurityDeclaration UpdateEnsDeclarationFromRequest( ensDeclarationUpdate ensDeclarationUpdate,
																			  SafetyAndSecurityDeclarationLocalDetail existingDeclaration )
		{
			ISafetyAndSecurityDeclaration mappedDeclaration = CreateMappedDeclaration( existingDeclaration.LocalReferenceNumber,
																					   ensDeclarationUpdate.declaration );

			Logger.Debug( x => x.Message( "Mapping existing details to safety and security declaration with LRN: [{0}]",
										  existingDeclaration.LocalReferenceNumber ) );

			mappedDeclaration.Id = existingDeclaration.Id;
			mappedDeclaration.MovementReferenceNumber = existingDeclaration.MovementReferenceNumber;
			mappedDeclaration.StatusCode = existingDeclaration.StatusCode;
			mappedDeclaration.StatusDateTime = existingDeclaration.StatusDateTime;

			return mappedDeclaration;
		}

		#endregion

		#region Child Mappings

		/// <summary>
		/// Items are sorted by their numeric number and then renumbered from 1. For example,
		/// numbers "3", "10" and "7" sort as 3, 7, 10 and get ItemNumbers 1, 2 and 3. int.Parse
		/// throws if any number is not an integer. The closing ToList runs the Select once, so the
		/// captured counter is incremented exactly once per item.
		/// </summary>
		private List<ISafetyAndSecurityDeclarationItem> MapItems( List<itemData> items )
		{
			int itemNumberToUse = 0;
			return items.OrderBy( x => int.Parse( x.number ) )
						.ToList()
						.Select( itemData => MapItem( itemData, ++itemNumberToUse ) )
						.ToList();
		}

		/// <summary>
		/// itemNumberToUse replaces the request's own item number, so the stored numbers have no
		/// gaps even when the request's numbers do.
		/// </summary>
		private ISafetyAndSecurityDeclarationItem MapItem( itemData itemData, int itemNumberToUse )
		{
			var domain = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDeclarationItem>();

			domain.ItemNumber = itemNumberToUse;
			domain.CommercialReferenceNumber = itemData.commercialReferenceNumber;
			domain.CommodityCode = itemData.commodityCode;
			domain.GoodsDescription = itemData.goodsDescription;
			domain.PlaceOfLoading = itemData.placeOfLoading;
			domain.PlaceOfUnloading = itemData.placeOfUnloading;
			domain.DangerousGoodsCode = itemData.undgCode;

			if( itemData.grossMassSpecified )
			{
				domain.GrossMass = itemData.grossMass;
			}

			domain.TransportChargesMethodOfPayment = itemData.transportChargesMethodOfPayment;
			domain.Consignor = MapParty( itemData.consignor );
			domain.Consignee = MapParty( itemData.consignee );
			domain.NotifyParty = MapParty( itemData.notifyParty );
			domain.ProducedDocuments = MapDocuments( itemData.producedDocuments );
			domain.Packages = MapPackages( itemData.packages );
			domain.SpecialMentions = MapSpecialMentions( itemData.specialMentions );
			domain.Containers = MapContainers( itemData.containers );

			return domain;
		}

		/// <summary>
		/// Each container number string becomes one container entity, in input order. An empty list
		/// gives an empty list, while null gives null.
		/// </summary>
		private List<ISafetyAndSecurityContainer> MapContainers( List<string> containers )
		{
			if( containers == null )
			{
				return null;
			}

			return containers.Select( containerNumber =>
									  {
										  var container =
											  m_DomainEntitiesProvider.CreateSequoiaEntity
												  <ISafetyAndSecurityContainer>();
										  container.Number = containerNumber;
										  return container;
									  } ).ToList();
		}

		/// <summary>
		/// Each coded string becomes the AdditionalInformationCoded value of its own special
		/// mention entity.
		/// </summary>
		private List<ISafetyAndSecuritySpecialMention> MapSpecialMentions( List<string> specialMentions )
		{
			if( specialMentions == null )
			{
				return null;
			}

			return specialMentions.Select( specialMention =>
										   {
											   var mention =
												   m_DomainEntitiesProvider
													   .CreateSequoiaEntity<ISafetyAndSecuritySpecialMention>();
											   mention.AdditionalInformationCoded = specialMention;
											   return mention;
										   } ).ToList();
		}

		/// <summary>
		/// The package counts follow the same rule as the header's total packages: a missing or
		/// non-integer string leaves the count unset instead of failing the mapping.
		/// </summary>
		private List<ISafetyAndSecurityPackage> MapPackages( List<packageDetails> packages )
		{
			if( packages == null )
			{
				return null;
			}

			return packages.Select( package =>
									{
										var packageDomain =
											m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityPackage>
												();
										packageDomain.Type = package.kind;
										packageDomain.Marks = package.marks;

										int numberOfPackages;
										if( !String.IsNullOrEmpty( package.numberOfPackages ) &&
											int.TryParse( package.numberOfPackages, out numberOfPackages ) )
										{
											packageDomain.NumberOfPackages = numberOfPackages;
										}

										int numberOfPieces;
										if( !String.IsNullOrEmpty( package.numberOfPieces ) &&
											int.TryParse( package.numberOfPieces, out numberOfPieces ) )
										{
											packageDomain.NumberOfPieces = numberOfPieces;
										}

										return packageDomain;
									} ).ToList();
		}

		/// <summary>
		/// Each produced document keeps only its type and reference.
		/// </summary>
		private List<ISafetyAndSecurityDocument> MapDocuments( List<documentDetails> producedDocuments )
		{
			if( producedDocuments == null )
			{
				return null;
			}

			return producedDocuments.Select( document =>
											 {
												 var docDomain =
													 m_DomainEntitiesProvider
														 .CreateSequoiaEntity<ISafetyAndSecurityDocument>();
												 docDomain.Type = document.type;
												 docDomain.Reference = document.reference;
												 return docDomain;
											 } ).ToList();
		}

		/// <summary>
		/// Each seal string becomes one seal entity's IdentificationNumber, in input order.
		/// </summary>
		private List<ISafetyAndSecuritySeal> MapSeals( List<string> seals )
		{
			if( seals == null )
			{
				return null;
			}

			return seals.Select( sealNumber =>
								 {
									 var safetyAndSecuritySeal =
										 m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecuritySeal>();
									 safetyAndSecuritySeal.IdentificationNumber = sealNumber;
									 return safetyAndSecuritySeal;
								 } ).ToList();
		}

		private List<ISafetyAndSecurityRoutingCountry> MapItineraries( IList<string> routingCountries )
		{
			if( routingCountries == null )
			{
				return null;
			}

			return routingCountries.Select( countryCode =>
											{
												var routingCountry =
													m_DomainEntitiesProvider
														.CreateSequoiaEntity<ISafetyAndSecurityRoutingCountry>();
												routingCountry.Country = countryCode;
												return routingCountry;
											} ).ToList();
		}

		/// <summary>
		/// A null request party maps to null. When an account lookup matches, the account's data is
		/// used and the request's own fields are ignored. Without a match, only the name is cut to
		/// 35 characters, and the other fields are copied as given.
		/// </summary>
		private ISafetyAndSecurityParty MapParty(ensPartyType party)
		{
			if (party == null)
			{
				return null;
			}

			var domainParty = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();

			IAccountLookup matchingAccountLookup = LookupCustomerAccountId( party );

			if (matchingAccountLookup != null)
			{
				MapFromMatchedCrmAccountLookup( domainParty, matchingAccountLookup );
			}
			else
			{
				domainParty.IdentificationNumber = party.eori;
				domainParty.Name = TruncateField( party.name, 35 );
				domainParty.Street = party.street;
				domainParty.City = party.city;
				domainParty.PostCode = party.postcode;
				domainParty.Country = party.countrycode;
			}

			return domainParty;
		}

		/// <summary>
		/// Name, street and city are cut to 35 characters and the postcode to 9; the country code
		/// and EORI are copied unchanged. AssociatedAccountId and ShortCode are set only on this
		/// matched path.
		/// </summary>
		private static void MapFromMatchedCrmAccountLookup( ISafetyAndSecurityParty partyDomain, IAccountLookup matchingAccountLookup )
		{
			partyDomain.IdentificationNumber = matchingAccountLookup.Eori;
			partyDomain.Name = TruncateField( matchingAccountLookup.Name, 35 );
			partyDomain.Street = TruncateField( matchingAccountLookup.Street, 35 );
			partyDomain.City = TruncateField( matchingAccountLookup.City, 35 );
			partyDomain.PostCode = TruncateField( matchingAccountLookup.PostCode, 9 );
			partyDomain.Country = matchingAccountLookup.CountryCode;

			partyDomain.AssociatedAccountId = matchingAccountLookup.Id;
			partyDomain.ShortCode = matchingAccountLookup.ShortCode;
		}

		/// <summary>
		/// Null or empty values are returned unchanged. A 40-character value with size 35 returns
		/// its first 35 characters.
		/// </summary>
		private static string TruncateField( string field, int size )
		{
			if( !String.IsNullOrEmpty( field ) && field.Length > size )
			{
				return field.Substring( 0, size );
			}

			return field;
		}

		/// <summary>
		/// The short code is tried first. The external id is tried only when the short code is
		/// empty or finds no account, so a short code match wins even if the external id would
		/// match a different account.
		/// </summary>
		private IAccountLookup LookupCustomerAccountId(ensPartyType party)
		{
			IAccountLookup foundParty = null;

			if (!string.IsNullOrEmpty(party.shortcode))
			{
				foundParty = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", EscapeFilterValue( party.shortcode ) );
			}

			if ( foundParty == null
				 && !string.IsNullOrEmpty( party.externalId ) )
			{
				foundParty = m_LookupService.GetSingleLookup<IAccountLookup>( "ExternalId = '{0}'", EscapeFilterValue( party.externalId ) );
			}

			return foundParty;
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside the quoted literal of the lookup
		/// filter; for example A'B becomes A''B. The value must not be null, which the caller's
		/// IsNullOrEmpty checks ensure.
		/// </summary>
		private static string EscapeFilterValue( string value )
		{
			return value.Replace( "'", "''" );
		}

		#endregion
	}
}
