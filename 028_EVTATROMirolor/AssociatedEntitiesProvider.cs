/*
 * Builds consignor, consignee and gross mass data for a parent entity, which can be a CDS
 * declaration, a job or a shipment. It fetches the entity through service clients that are created
 * lazily, and caches each successful result in an instance dictionary keyed by the identifier's
 * Id. Party details come either straight from the declaration or from CRM accounts. CRM text is
 * cut to fixed field lengths, and postcodes lose every character that is not a letter, digit or
 * space. A missing parent yields an empty ParentEntityData that is not cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.Shipment;

namespace CYRETIX.Sequoia.CtcBuilderService
{
	public class AssociatedEntitiesProvider : IAssociatedEntitiesProvider
	{
		#region constructor
		public AssociatedEntitiesProvider(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_ServiceClientFactory = serviceClientFactory;
		}
		#endregion


		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// All three Get methods share this cache, keyed only by Guid, so ids of different entity
		/// kinds share one key space. Nothing here removes entries, so they last as long as this
		/// instance.
		/// </summary>
		private readonly IDictionary<Guid, object> m_AssociatedEntitiesCache = new Dictionary<Guid, object>();


		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IServiceClientFactory m_ServiceClientFactory;

		private IJobServiceClient m_JobServiceClient;
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		private IShipmentServiceClient m_ShipmentServiceClient;
		private ICrmServiceClient m_CrmServiceClient;

		/// <summary>
		/// Each client property asks the factory for its client on first access and reuses it
		/// afterwards, so clients are only requested for entity kinds actually looked up.
		/// </summary>
		private IShipmentServiceClient ShipmentServiceClient
		{
			get { return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>()); }
		}

		private IJobServiceClient JobServiceClient
		{
			get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
		}

		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
		}

		private ICrmServiceClient CrmServiceClient
		{
			get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
		}


		public ParentEntityData GetDataFromCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
		{
			object cachedItem;
			// A hit skips the service call. Every stored value is a ParentEntityData, so the cast
			// yields the cached object.
			if(m_AssociatedEntitiesCache.TryGetValue(cdsDeclarationIdentifier.Id, out cachedItem))
			{
				return cachedItem as ParentEntityData;
			}

			Logger.Debug(x => x.Message("Invoking Cds Declaration service to get declaration with ID: [{0}]", cdsDeclarationIdentifier.Id));

			var cdsDeclaration = CdsDeclarationServiceClient.GetDeclaration(cdsDeclarationIdentifier);
			if(cdsDeclaration == null)
			{
				Logger.Warn(x => x.Message("Could not get Cds Declaration with ID: [{0}]", cdsDeclarationIdentifier.Id));
				// This result is not cached, so a later call for the same Id queries the service
				// again.
				return new ParentEntityData();
			}

			// The declaration's Exporter becomes the Consignor. CDS party text is copied
			// untrimmed, unlike the CRM-based mapping.
			var result = new ParentEntityData
							{
								Consignee = MapCdsParty(cdsDeclaration.Consignee),
								Consignor = MapCdsParty(cdsDeclaration.Exporter),
								GrossMass = cdsDeclaration.GrossMass
							};

			// Add is safe from duplicates here only because the TryGetValue above just missed for
			// this key.
			m_AssociatedEntitiesCache.Add(cdsDeclarationIdentifier.Id, result);

			return result;
		}

		public ParentEntityData GetDataFromJob(IEntityIdentifier jobHeaderIdentifier)
		{
			object cachedItem;
			if(m_AssociatedEntitiesCache.TryGetValue(jobHeaderIdentifier.Id, out cachedItem))
			{
				return cachedItem as ParentEntityData;
			}

			Logger.Debug(x => x.Message("Invoking Job service to Get Job header with ID: [{0}]", jobHeaderIdentifier.Id));

			// The job header supplies account Ids rather than parties, so each party costs a
			// further CRM lookup in MapAccount.
			var jobHeader = JobServiceClient.GetJob(jobHeaderIdentifier.Id, m_DomainEntitiesProvider);
			if(jobHeader == null)
			{
				Logger.Warn(x => x.Message("Could not get Job Header with ID: [{0}]", jobHeaderIdentifier.Id));
				return new ParentEntityData();
			}

			var result = new ParentEntityData
							{
								Consignee = MapAccount(jobHeader.ConsigneeAccountId),
								Consignor = MapAccount(jobHeader.ConsignorAccountId),
								GrossMass = jobHeader.GrossWeight
							};

			m_AssociatedEntitiesCache.Add(jobHeaderIdentifier.Id, result);

			return result;
		}

		public ParentEntityData GetDataFromShipment(IEntityIdentifier shipmentIdentifier)
		{
			object cachedItem;
			if(m_AssociatedEntitiesCache.TryGetValue(shipmentIdentifier.Id, out cachedItem))
			{
				return cachedItem as ParentEntityData;
			}

			Logger.Debug(x => x.Message("Invoking Shipment service to Get Shipment with ID: [{0}]", shipmentIdentifier.Id));

			var shipment = ShipmentServiceClient.GetShipment(shipmentIdentifier.Id);
			if(shipment == null)
			{
				Logger.Warn(x => x.Message("Could not get Shipment with ID: [{0}]", shipmentIdentifier.Id));
				return new ParentEntityData();
			}

			var result = new ParentEntityData
							{
								Consignee = MapAccount(shipment.Consignee),
								Consignor = MapAccount(shipment.Consignor),
								GrossMass = shipment.GrossWeight
							};

			m_AssociatedEntitiesCache.Add(shipmentIdentifier.Id, result);

			return result;
		}
		#region private methods
		/// <summary>
		/// Returns null when the Id is absent or CRM returns no account, leaving that party unset
		/// in the result.
		/// </summary>
		private CtcBuilderParty MapAccount(Guid? accountId)
		{
			var crmAccount = FetchAccountFromCrm(accountId);
			if(crmAccount != null)
			{
				return MapAccount(crmAccount);
			}

			return null;
		}

		/// <summary>
		/// A missing Id returns before the CRM client is created or called.
		/// </summary>
		private IAccount FetchAccountFromCrm(Guid? accountId)
		{
			if(!accountId.HasValue)
			{
				return null;
			}

			var consigneeAccountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId.Value);
			return CrmServiceClient.GetAccount(consigneeAccountIdentifier);
		}

		private CtcBuilderParty MapAccount(IAccount account)
		{
			if(account == null)
			{
				return null;
			}

			// Name is cut to 70 characters, while Eori and ShortCode are copied as they are.
			var crmParty = new CtcBuilderParty {TradersIdentityNumber = account.Eori, ShortCode = account.ShortCode, Name = SafeTrimStringLength(account.Name, 70)};

			// Only the first address flagged as primary is used. With none, City, Street, PostCode
			// and Country all stay null.
			var accountAddress = account.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
			crmParty.City = SafeTrimStringLength(accountAddress == null ? null : accountAddress.City, 35);
			crmParty.Street = SafeTrimStringLength(accountAddress == null ? null : accountAddress.Street1, 70);
			// This emptiness check also guards the character loop, which cannot iterate a null
			// string.
			if(!String.IsNullOrEmpty(accountAddress == null ? null : accountAddress.PostCode))
			{
				// For example, "AB1-2CD!" becomes "AB12CD", and at most 9 characters are kept
				// after that.
				crmParty.PostCode = SafeTrimStringLength(RemoveNonAlphaNumericOrSpaceCharacters(accountAddress == null ? null : accountAddress.PostCode), 9);
			}
			// The country code is not length-limited.
			crmParty.Country = accountAddress == null ? null : accountAddress.CountryCode;

			return crmParty;
		}

		private CtcBuilderParty MapCdsParty(ICdsDeclarationParty cdsParty)
		{
			if(cdsParty == null)
			{
				return null;
			}

			var returnValue = new CtcBuilderParty
								  {
										TradersIdentityNumber = cdsParty.IdentificationNumber,
										Name = cdsParty.Name,
										Street = cdsParty.Street,
										City = cdsParty.City,
										PostCode = cdsParty.PostCode,
										Country = cdsParty.Country
								  };

			// Only ShortCode comes from CRM; the declaration's own name and address are kept.
			if(cdsParty.AssociatedAccountId.HasValue)
			{
				var account = FetchAccountFromCrm(cdsParty.AssociatedAccountId);
				if(account != null)
				{
					returnValue.ShortCode = account.ShortCode;
				}
			}
			return returnValue;
		}

		private static string RemoveNonAlphaNumericOrSpaceCharacters(string stringToManipulate)
		{
			var sb = new StringBuilder();
			foreach (char c in stringToManipulate)
			{
				if (char.IsLetterOrDigit(c) || c == ' ')
					sb.Append(c);
			}
			// Trim removes spaces left at either end, for example " A-1 " becomes " A1 " and then
			// "A1".
			return sb.ToString().Trim();
		}

		private static string SafeTrimStringLength(string stringToTrim, int lengthToTrim)
		{
			if(String.IsNullOrEmpty(stringToTrim))
			{
				// Null or empty input passes through, so callers may pass a missing address field
				// directly.
				return stringToTrim;
			}

			// A 75-character string returns its first 70 characters when the limit is 70. Exactly
			// 70 returns the same text, and shorter strings are unchanged.
			if(stringToTrim.Length >= lengthToTrim)
			{
				return stringToTrim.Substring(0, lengthToTrim);
			}
			return stringToTrim;
		}
		#endregion
	}
}
