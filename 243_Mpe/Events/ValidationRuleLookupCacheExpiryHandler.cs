/*
 * Turns a validation-rule change event name into cache invalidation work done on a background
 * thread. ExpireCache queues one work item. Inside it, each of four recognised names expires the
 * matching cache-service entry, multicasts an InvalidateLookupCache message carrying the
 * serialized lookup type, and then publishes a named expiry event whose content is the lookup
 * name. Both publishing helpers share one publisher client that is created on first use. They send
 * synchronously on the worker thread, so the caller of ExpireCache never waits on them.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Mpe.Helios.Events
{
	public class ValidationRuleLookupCacheExpiryHandler : IValidationRuleLookupCacheExpiryHandler
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private IPublisherServiceClient m_PublisherService;
		/// <summary>
		/// No publisher client exists until the first publish; after that the same instance is
		/// reused by both helpers.
		/// </summary>
		private IPublisherServiceClient PublisherService
		{
			get
			{
				return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient());
			}
		}
		private readonly IXmlSerialization m_XmlSerialization;
		private readonly IThreadPoolWrapper m_ThreadPoolWrapper;
		private readonly ICacheServiceClient m_CacheServiceClient;

		public ValidationRuleLookupCacheExpiryHandler(IXmlSerialization xmlSerialization, IServiceClientFactory serviceClientFactory, IThreadPoolWrapper threadPoolWrapper)
		{
			m_XmlSerialization = xmlSerialization;
			m_ThreadPoolWrapper = threadPoolWrapper;
			m_CacheServiceClient = serviceClientFactory.GetServiceClient<ICacheServiceClient>();
		}

		public void ExpireCache(string eventName)
		{
			// Returns as soon as the item is queued, so the caller gets no signal of whether the
			// expiry steps succeeded or failed.
			m_ThreadPoolWrapper.QueueUserWorkItem(obj =>
			{
				// An event name matching none of the cases queues a work item that does nothing,
				// with no log entry.
				switch (eventName)
				{
					// Every case follows the same three steps. A new rule type needs a new case
					// whose cache key, lookup interface and event name are kept consistent with
					// each other.
					case "GbDeclarationValidationRuleChange":
						m_CacheServiceClient.Expire("ICdsDeclarationValidationRulesLookup");
						InvalidateLookupCache(typeof(ICdsDeclarationValidationRulesLookup));
						PublishPublicationServiceEvent("ICdsDeclarationValidationRulesLookup", "CdsDeclarationValidationCacheExpiredEvent");
						break;

					case "CtcValidationRuleChange":
						m_CacheServiceClient.Expire("ICtcValidationRulesLookup");
						InvalidateLookupCache(typeof(ICtcValidationRulesLookup));
						PublishPublicationServiceEvent("ICtcValidationRulesLookup", "CtcValidationCacheExpiredEvent");
						break;

					case "SafetyAndSecurityDeclarationValidationRuleChange":
						m_CacheServiceClient.Expire("ISafetyAndSecurityDeclarationValidationRulesLookup");
						InvalidateLookupCache(typeof(ISafetyAndSecurityDeclarationValidationRulesLookup));
						PublishPublicationServiceEvent("ISafetyAndSecurityDeclarationValidationRulesLookup", "SafetyAndSecurityDeclarationCacheExpiredEvent");
						break;

					case "IcsValidationRuleChange":
						m_CacheServiceClient.Expire("IIcsDeclarationValidationRulesLookup");
						InvalidateLookupCache(typeof(IIcsDeclarationValidationRulesLookup));
						PublishPublicationServiceEvent("IIcsDeclarationValidationRulesLookup", "IcsDeclarationValidationCacheExpiredEvent");
						break;
				}
			});
		}

		private void InvalidateLookupCache(Type type)
		{
			Logger.Debug(x => x.Message("Invalidating lookup cache for type of [{0}]", type));
			// The Type is wrapped in InvalidateCacheArgs and sent as XML under the message name
			// InvalidateLookupCache, so receivers get the type rather than the string key used
			// with the cache service.
			var invalidateCacheArgs = new InvalidateCacheArgs(type);
			var messageData = m_XmlSerialization.SerializeObjectToXml(invalidateCacheArgs);
			PublisherService.PublishMessageSync("MpeService", "multicast", messageData, "InvalidateLookupCache");
		}

		private void PublishPublicationServiceEvent(string content, string eventName)
		{
			Logger.Debug(x => x.Message("Publishing PubSub event with event name: [{0}] with content: [{1}]", eventName, content));
			// Unlike InvalidateLookupCache, the content here is the plain lookup name string, not
			// serialized XML.
			PublisherService.PublishMessageSync("MpeService", "multicast", content, eventName);
		}
	}
}
