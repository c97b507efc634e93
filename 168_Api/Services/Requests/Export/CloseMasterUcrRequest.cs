/*
 * Handles an export master UCR closure request: the XML body is deserialized to exportMucrClosure,
 * and a closure message is sent through the export proxy under the caller's user id. Only when the
 * proxy reports "True" is the still-open entity for that MUCR recorded. The lookup tries a
 * non-deleted consolidation that is not in the excluded state first, and falls back to a shipment
 * by MUCR only when none is found. The chosen entity's type label and id go to the cache service
 * as JSON under a MUCR-based key for seven days. A missing badge or missing MUCR becomes a "False"
 * return value plus an error message.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Proxies;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Service.Contracts.ExportService.DataContracts;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using System;
using System.Globalization;

namespace CYRETIX.Sequoia.Api.Services.Requests.Export
{
	internal class CloseMasterUcrRequest : ProcessServiceRequestTemplate<CYRETIX.Sequoia.Api.Common.Domain.exportMucrClosure>
	{
		/// <summary>
		/// Cache payload serialised with Json.NET, giving text such as
		/// {"EntityType":"IShipment","Id":"…"}; the EntityType label tells a reader which lookup
		/// produced the id.
		/// </summary>
		internal class MucrClosureCacheObject
		{
			public string EntityType { get; set; }
			public Guid Id { get; set; }
		}

		#region Private Fields

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private readonly IConsolidationServiceClient m_ConsolidationServiceClient;
		private ICacheServiceClient m_CacheServiceClient;
		private readonly IShipmentServiceClient m_ShipmentServiceClient;
		/// <summary>
		/// A found shipment whose ShipmentState.Id equals this value is skipped and not cached.
		/// </summary>
		private Guid m_ShipmentFinalisedStateId = new Guid("BA389D19-F453-4D10-ADAA-9E79011F884C");
		/// <summary>
		/// This state id is excluded inside the consolidation query, so a consolidation already in
		/// this state never matches.
		/// </summary>
		private Guid m_ConsolFinalisedStateId = new Guid("06B1694F-6C97-46A6-BE0F-9E4B00E27B61");

		#endregion

		/// <summary>
		/// The three service clients are fetched once here and reused by every call on this
		/// instance.
		/// </summary>
		public CloseMasterUcrRequest(IUnityContainer container, IServiceClientFactory serviceClientFactory) : base(container)
		{
			m_ConsolidationServiceClient = serviceClientFactory.GetServiceClient<IConsolidationServiceClient>();
			m_CacheServiceClient = serviceClientFactory.GetServiceClient<ICacheServiceClient>();
			m_ShipmentServiceClient = serviceClientFactory.GetServiceClient<IShipmentServiceClient>();
		}

		protected override string XsdFileName
		{
			get
			{
				return "ExportMucrClosure.xsd";
			}
		}

		protected override exportMucrClosure MapRequestToEntity(string requestContent)
		{
			return Utilities.DeserializeFromXml<exportMucrClosure>(requestContent);
		}

		/// <summary>
		/// Only the two exceptions caught below are turned into an error response; any other
		/// failure while resolving, sending or caching leaves this method.
		/// </summary>
		protected override void ProcessRequestWithMappedObject(exportMucrClosure mappedObject, CYRETIX.Sequoia.Api.Contracts.DataContracts.Response.SequoiaApiResponse response)
		{
			IExportProxy proxy = Container.Resolve<IExportProxy>();
			Logger.Debug(lg => lg.Message("Closing {0}", mappedObject.masterUcr));

			try
			{
				var credential = Container.Resolve<IDomainEntitiesProvider>().CreateSequoiaEntity<ICredential>();
				credential.UserId = UserId;
				// Formatting with the invariant culture keeps the text stable, so the check below
				// can compare against the literal "True".
				response.ReturnValue = proxy.SendClosureMessage(mappedObject.masterUcr, credential).ToString(CultureInfo.InvariantCulture);
				if (response.ReturnValue == "True")
				{
					// The cache is written only after a successful send; a "False" result leaves
					// the cache untouched.
					SetConsignmentForFinalisationUpdate(mappedObject);
				}
			}
			catch (AssociationBadgeNotAvailableException exception)
			{
				Logger.Debug(lg => lg.Message("Unable to find a badge").Exception(exception));
				response.ReturnValue = "False";
				response.Errors.Add(new ErrorResponse("Unable to find a badge suitable for sending closure messages"));
			}
			catch (MucrNotSpecifiedException exception)
			{
				Logger.Debug(lg => lg.Message("Mucr not passed for closure message").Exception(exception));
				response.ReturnValue = "False";
				response.Errors.Add(new ErrorResponse("Master UCR not passed for closure message"));
			}
		}

		/// <summary>
		/// A consolidation wins over a shipment: the shipment service is asked only when no
		/// matching consolidation comes back, and nothing is cached if neither lookup yields an
		/// open entity.
		/// </summary>
		private void SetConsignmentForFinalisationUpdate(exportMucrClosure mappedObject)
		{
			Logger.Debug(lg => lg.Message("Invoking Consolidation service client to retrieve Consolidation with MUCR:[{0}]", mappedObject.masterUcr));

			// The MUCR is embedded in the query text, so single quotes are doubled first; for
			// example, AB'1 becomes the literal 'AB''1'.
			var consol = m_ConsolidationServiceClient.GetConsolidation(new SequoiaQuery(string.Format("MasterUcr = '{0}' AND IsDeleted = 0 AND ConsolidationStateID != '{1}'",
					EscapeQueryValue(mappedObject.masterUcr), m_ConsolFinalisedStateId)));

			if (consol != null)
			{
				var cacheObject = new MucrClosureCacheObject { EntityType = "IConsolidation", Id = consol.Id };
				CreateCacheForMucrClosuer(mappedObject, cacheObject);
			}

			else
			{
				Logger.Debug(lg => lg.Message("Invoking Shipment service client to retrieve Shipment with MUCR:[{0}]", mappedObject.masterUcr));

				// Here the MUCR is passed as a plain argument rather than inside query text.
				var shipment = m_ShipmentServiceClient.GetShipmentByMasterUcr(mappedObject.masterUcr);
				if (shipment != null && shipment.ShipmentState.Id != m_ShipmentFinalisedStateId)
				{
					var cacheObject = new MucrClosureCacheObject { EntityType = "IShipment", Id = shipment.Id };
					CreateCacheForMucrClosuer(mappedObject, cacheObject);
				}
			}
		}

		/// <summary>
		/// Null passes through as null, and string.Format then renders it as empty text in the
		/// query.
		/// </summary>
		private static string EscapeQueryValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// The key is MucrClosure_ followed by the MUCR, for example MucrClosure_ABC123, and the
		/// entry is given a lifetime of TimeSpan.FromDays(7).
		/// </summary>
		private void CreateCacheForMucrClosuer(exportMucrClosure mappedObject, MucrClosureCacheObject newMucrCachObject)
		{
			var newSerialisedCachValue = JsonConvert.SerializeObject(newMucrCachObject);
			Logger.Debug(lg => lg.Message("About to invoke Cache service with MucrClosure record matching; Key: {0} and value: {1}", string.Format("MucrClosure_{0}", mappedObject.masterUcr), newSerialisedCachValue));

			m_CacheServiceClient.Put(string.Format("MucrClosure_{0}", mappedObject.masterUcr), newSerialisedCachValue, TimeSpan.FromDays(7));
		}
	}
}
