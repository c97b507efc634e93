/*
 * Decides which CTC errors to show for a trader reference, then either publishes them as a
 * ShowCtcErrorsEvent or tells the user there are none. ShowMostRecentErrors first looks for errors
 * cached under a key built from the entity type and the trader reference. Only when that yields
 * nothing does it take the newest message summary. If that summary's type is one of four listed
 * codes, it fetches that message's errors from the CTC service on a background worker. Both paths
 * end in the same event and differ only in RelatedMessageId, while every empty or failed outcome
 * ends in a message box. The three small data classes at the end describe the cached JSON that is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.CtcService;
using Microsoft.Practices.Composite.Events;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Client.Ctc.Managers.Error
{
    /// <summary>
    /// Built from three collaborators: the cache client is resolved once in the constructor, while
    /// the CTC client is not created until the first fetch needs it.
    /// </summary>
    public class ShowCtcErrorDialogManager : IShowCtcErrorDialogManager
    {
        /// <summary>
        /// One logger shared by every instance, obtained for the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Not readonly because the CtcServiceClient property fills it on first use.
        /// </summary>
        private ICtcServiceClient m_CtcServiceClient;
        private readonly ICacheServiceClient m_CacheServiceClient;

        /// <summary>
        /// Resolves the CTC client from the factory the first time it is read and reuses it
        /// afterwards. The first read happens inside the background fetch, so no CTC client is
        /// created when the cache answers or when no fetch is needed.
        /// </summary>
        private ICtcServiceClient CtcServiceClient
        {
            get { return m_CtcServiceClient ?? (m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>()); }
        }

        /// <summary>
        /// A fetch happens only when the newest message's MessageType exactly equals one of these
        /// codes, using case-sensitive string equality through Contains. Any other type gets the
        /// no-errors alert.
        /// </summary>
        private readonly string[] m_RejectionMessagesOfInterest = new[]
                                                                {
                                                                    "051",
                                                                    "055",
                                                                    "056",
                                                                    "057"
                                                                };

        /// <summary>
        /// The factory is kept because the CTC client is resolved from it later, on demand.
        /// </summary>
        public ShowCtcErrorDialogManager(IServiceClientFactory serviceClientFactory, IEventAggregator eventAggregator, IMessageBoxService messageBoxService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_CacheServiceClient = serviceClientFactory.GetServiceClient<ICacheServiceClient>();
        }

        /// <summary>
        /// Cached errors win: when the cache publishes errors, the message summaries are not looked
        /// at at all.
        /// </summary>
        public void ShowMostRecentErrors(IList<ICtcMessageSummary> messageSummaries, string traderReference, CtcEntityTypeEnum ctcEntityType)
        {
            if (!ShowCtcEntityCachedErrors(traderReference, ctcEntityType))
            {
                // Null and empty lists are treated alike. For an entity type other than the three
                // handled ones, the alert throws ArgumentOutOfRangeException, because
                // AlertNoErrorsToDisplay has no case for it.
                if (messageSummaries == null || !messageSummaries.Any())
                {
                    AlertNoErrorsToDisplay(ctcEntityType);
                    return;
                }

                // Only the newest summary by MessageTimeUtc counts. For example, an older "051"
                // followed by a newer message of another type ends in the no-errors alert, not in
                // the "051" message's errors.
                var rejectionMessage = messageSummaries.OrderByDescending(x => x.MessageTimeUtc).First();

                // No message type is passed here, so a departure always gets the general no-errors
                // wording on this path, never the "056" detail.
                if (!m_RejectionMessagesOfInterest.Contains(rejectionMessage.MessageType))
                {
                    AlertNoErrorsToDisplay(ctcEntityType);
                    return;
                }

                ShowErrorsRelatedToMessage(rejectionMessage, traderReference, ctcEntityType);
            }
        }

        /// <summary>
        /// Returns true only after publishing cached errors; every other outcome returns false so
        /// the caller falls back to the message summaries. The cache is not queried at all for an
        /// unmapped entity type or an empty trader reference.
        /// </summary>
        private bool ShowCtcEntityCachedErrors(string traderReference, CtcEntityTypeEnum ctcEntityType)
        {
            var ctcEntityTypeAsString = GetEntityTypeAsString(ctcEntityType);
            if (!string.IsNullOrEmpty(ctcEntityTypeAsString) && !string.IsNullOrEmpty(traderReference))
            {
                // For example, Departure with trader reference "ABC123" gives the key
                // "ICtcDeclaration_ABC123".
                var cacheKey = string.Format("{0}_{1}", ctcEntityTypeAsString, traderReference);
                Logger.Debug(x => x.Message("Checking cache to see if a errors exist for key: [{0}]", cacheKey));
                var response = m_CacheServiceClient.Get(cacheKey);
                // A null or empty string from the cache means nothing is stored under this key.
                if (string.IsNullOrEmpty(response))
                    return false;
                // The DataMember names on the classes below map the JSON keys responseStatus,
                // errors and message onto their properties.
                var heliosResponse = JsonConvert.DeserializeObject<HeliosResponse>(response, new JsonSerializerSettings {DateTimeZoneHandling = DateTimeZoneHandling.Local});
                // A missing response, a missing status, or a missing or empty error list all fall
                // back to the summaries.
                if (heliosResponse?.ResponseStatus?.Errors == null || !heliosResponse.ResponseStatus.Errors.Any())
                    return false;
                // Entries with a null or empty message are dropped. If every entry is dropped,
                // this behaves as if the cache were empty.
                var errorsFromCache = heliosResponse.ResponseStatus.Errors.Where(error => !string.IsNullOrEmpty(error.Message)).Select(error => error.Message).ToList();
                if (!errorsFromCache.Any())
                    return false;

                // Cached errors carry no message id, so RelatedMessageId is Guid.Empty here,
                // whereas the fetch path passes the message's MessageLogId.
                var eventArgs = new ShowCtcErrorsEventArgs
                {
                    TraderReference = traderReference,
                    RelatedMessageId = Guid.Empty,
                    Errors = errorsFromCache,
                    EntityType = ctcEntityType
                };
                m_EventAggregator.GetEvent<ShowCtcErrorsEvent>().Publish(eventArgs);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps the entity type to the prefix of the cache key. Any other value gives an empty
        /// string, which makes ShowCtcEntityCachedErrors skip the cache.
        /// </summary>
        private static string GetEntityTypeAsString(CtcEntityTypeEnum ctcEntityType)
        {
            switch (ctcEntityType)
            {
                case CtcEntityTypeEnum.Departure:
                    return "ICtcDeclaration";
                case CtcEntityTypeEnum.Arrival:
                    return "ICtcArrival";
                case CtcEntityTypeEnum.UnloadingRemarks:
                    return "ICtcUnloadingRemarks";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Public, so callers can also use it directly with a chosen message, bypassing both the
        /// cache and the type filter. It returns at once; the event, the no-errors alert or the
        /// failure alert is produced later in the completion delegate.
        /// </summary>
        public void ShowErrorsRelatedToMessage(ICtcMessageSummary rejectionMessage, string traderReference, CtcEntityTypeEnum ctcEntityTypeEnum)
        {
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                                                                                   (obj, e) =>
                                                                                   {
                                                                                       // Runs on the worker. An exception here is not
                                                                                       // caught in this delegate and reaches the completion
                                                                                       // delegate as e.Error.
                                                                                       var errors = CtcServiceClient.GetErrorsForMessageId(traderReference,
                                                                                                                                           rejectionMessage.MessageLogId);
                                                                                       e.Result = errors;
                                                                                   },
                                                                                   (obj, e) =>
                                                                                   {
                                                                                       // Catches anything thrown while reading the result
                                                                                       // or publishing the event, then logs it and shows
                                                                                       // the same failure alert as a failed fetch.
                                                                                       try
                                                                                       {
                                                                                           // A failed fetch is logged and shown with the
                                                                                           // three-part failure alert, and nothing else
                                                                                           // happens.
                                                                                           if (e.Error != null)
                                                                                           {
                                                                                               Logger.Error(x => x.Message("Unexpected error occurred attempting to GetErrorsForMessageId.").Exception(e.Error));
                                                                                               m_MessageBoxService.Alert(Properties.Resources.ShowCtcErrorDialogManagerFailedToRetrieveErrorsCaption,
                                                                                                                         Properties.Resources.ShowCtcErrorDialogManagerFailedToRetrieveErrorsMessage,
                                                                                                                         Properties.Resources.ShowCtcErrorDialogManagerFailedToRetrieveErrorsDetail);
                                                                                               return;
                                                                                           }

                                                                                           // The fetched value must be a list of strings;
                                                                                           // anything else throws InvalidCastException, which
                                                                                           // the catch below handles.
                                                                                           var errors = (IList<string>)e.Result;

                                                                                           // An empty result passes the message type along, so
                                                                                           // a departure whose message type is "056" gets the
                                                                                           // detail wording.
                                                                                           if (errors == null || !errors.Any())
                                                                                           {
                                                                                               Logger.Warn(x =>
                                                                                                           x.Message(
                                                                                                                     "No CTC declaration errors found for message matching Message ID:[{0}]",
                                                                                                                     rejectionMessage.MessageLogId));
                                                                                               AlertNoErrorsToDisplay(ctcEntityTypeEnum, rejectionMessage.MessageType);
                                                                                               return;
                                                                                           }

                                                                                           var eventArgs = new ShowCtcErrorsEventArgs
                                                                                           {
                                                                                               TraderReference = traderReference,
                                                                                               RelatedMessageId = rejectionMessage.MessageLogId,
                                                                                               Errors = errors,
                                                                                               EntityType = ctcEntityTypeEnum
                                                                                           };
                                                                                           m_EventAggregator.GetEvent<ShowCtcErrorsEvent>().Publish(eventArgs);
                                                                                       }
                                                                                       catch (Exception ex)
                                                                                       {
                                                                                           Logger.Error(x => x.Message("Unexpected error occurred attempting to GetErrorsForMessageId.").Exception(ex));
                                                                                           m_MessageBoxService.Alert(Properties.Resources.ShowCtcErrorDialogManagerFailedToRetrieveErrorsCaption,
                                                                                                                     Properties.Resources.ShowCtcErrorDialogManagerFailedToRetrieveErrorsMessage,
                                                                                                                     Properties.Resources.ShowCtcErrorDialogManagerFailedToRetrieveErrorsDetail);
                                                                                       }
                                                                                   });

            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Picks the no-errors alert by entity type. The message type changes the text only for
        /// Departure with "056", compared ignoring case after a blank check. Any other entity type
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void AlertNoErrorsToDisplay(CtcEntityTypeEnum ctcEntityType, string messageType = null)
        {
            switch (ctcEntityType)
            {
                case CtcEntityTypeEnum.Departure:
                    if (!string.IsNullOrWhiteSpace(messageType) && messageType.Equals("056", StringComparison.OrdinalIgnoreCase))
                    {
                        m_MessageBoxService.Alert(Properties.Resources.NCTSDeclarationNoErrorsCaption, Properties.Resources.NCTSNoErrorsDetailsMessage, Properties.Resources.NCTSNoErrorsDetailsExplanation);
                    }
                    else
                    {
                        m_MessageBoxService.Alert(Properties.Resources.NCTSDeclarationNoErrorsCaption, Properties.Resources.NCTSNoErrorsMessage, Properties.Resources.NCTSDeclarationNoErrorsExplanation);
                    }
                    break;
                case CtcEntityTypeEnum.Arrival:
                    m_MessageBoxService.Alert(Properties.Resources.NCTSArrivalNoErrorsCaption, Properties.Resources.NCTSNoErrorsMessage, Properties.Resources.NCTSArrivalNoErrorsExplanation);
                    break;
                case CtcEntityTypeEnum.UnloadingRemarks:
                    m_MessageBoxService.Alert(Properties.Resources.NCTSUnloadingRemarksNoErrorsCaption, Properties.Resources.NCTSNoErrorsMessage, Properties.Resources.NCTSUnloadingRemarksNoErrorsExplanation);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ctcEntityType", ctcEntityType, null);
            }
        }
    }

    /// <summary>
    /// Outer object of the cached JSON, holding only the responseStatus value.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [DataContract]
    public class HeliosResponse
    {
        [DataMember(Name = "responseStatus")]
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Errors stays null when the JSON has no errors key, and ShowCtcEntityCachedErrors checks for
    /// that.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [DataContract]
    public class ResponseStatus
    {
        [DataMember(Name = "errors")]
        public List<Error> Errors { get; set; }
    }

    /// <summary>
    /// Only the message text is read; entries without it are skipped by ShowCtcEntityCachedErrors.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [DataContract]
    public class Error
    {
        [DataMember(Name = "message")]
        public string Message { get; set; }
    }
}
