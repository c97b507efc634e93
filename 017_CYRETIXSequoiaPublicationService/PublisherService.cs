/*
 * Receives publish requests and passes each one to the subscribers registered for the request's
 * EventOperation, which are held in one shared subscription manager created on first use.
 * PublishMessage queues the work on the thread pool and returns at once; the queued overload
 * filters the subscribers and sends the request to each, logging failures instead of rethrowing
 * them. PublishMessageToUser does the same work synchronously, matches recipients against the part
 * of each client name before an underscore, and reports whether any subscriber matched. Failures
 * on the calling thread are returned to the caller as FaultException.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Service.Contracts.PublisherService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.PublisherService.ServiceContracts;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.PublicationService
{
  /// <summary>
  /// Service implementation.
  /// </summary>
  public class PublisherService : IPublisherService
  {


    /// <summary>
    /// Double-checked lock oject.
    /// </summary>
    static private readonly object SyncRoot = new object();

    /// <summary>
    /// Logger.
    /// </summary>
    static private readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Instance of a subscription manager.
    /// </summary>
    static private volatile Controllers.Subscription m_Subscription;

    /// <summary>
    /// A JsonSerializer instance.
    /// </summary>
    private readonly JsonSerializer m_JsonSerializer;
    
    /// <summary>
    /// This services subscription manager.
    /// </summary>
    static private Controllers.Subscription Subscription
    {
      // The first null test skips the lock once the manager exists; the second test, inside the
      // lock, stops two threads that both saw null from each creating a manager.
      get
      {
        if (m_Subscription == null)
        {
          lock (SyncRoot)
          {
            if (m_Subscription == null)
            {
              m_Subscription = new Controllers.Subscription();
            }
          }
        }
        return m_Subscription;
      }
    }


    /// <summary>
    /// Default constructor.
    /// </summary>
    public PublisherService()
    {
      // Each service instance gets its own serializer, which is used only to write requests to
      // trace output.
      m_JsonSerializer = new JsonSerializer();
    }

    /// <summary>
    /// Publishes a message.
    /// </summary>
    /// <param name="message">The message to publish.</param>
    public void PublishMessage(PublishMessageRequest message)
    {
      try
      {
        Logger.DebugFormat("Publishing: [{0}]", message.ToDebugString());
        // The delivery runs later on a pool thread, so this returns before any subscriber is
        // contacted; delivery failures are caught in the queued overload and never reach this
        // catch or the caller.
        System.Threading.ThreadPool.QueueUserWorkItem(PublishMessage, message);
      }
      catch (Exception ex)
      {
        // Wrapping the exception in a fault lets the caller receive it, with the event operation
        // named in the text.
        string exceptionMessage = string.Format(CultureInfo.InvariantCulture, "Unexpected exception while publishing message:[{0}]", message.EventOperation);
        Logger.Error(exceptionMessage, ex);
        throw new FaultException<Exception>(ex, exceptionMessage);
      }

    }

    /// <summary>
    /// Publishes a message.  This acts private.
    /// </summary>
    /// <param name="publishedMessage">
    /// The message to publish.
    /// </param>
    /// <remarks>
    /// This is needed for the threadpool delegate signature.
    /// </remarks>
    private void PublishMessage(object publishedMessage)
    {
      try
      {
        // The cast holds because the only place that queues this method passes a
        // PublishMessageRequest.
        var request = (PublishMessageRequest)publishedMessage;

        Logger.Trace(_ => _.Message("PublishMessageRequest: [{0}]", m_JsonSerializer.JsonSerialize(request)));

        // ToList copies the read-only set so it can be filtered and iterated independently.
        var subscriptions = Subscription
          .GetSubscribersReadOnly<Controllers.Subscription>(request.EventOperation)
          .ToList();

        // "multicast" sends to every subscriber of the event; any other value keeps only
        // subscribers whose whole ClientName equals it ignoring case, dropping those without a
        // ServicePrincipal. For example, "ops" matches "OPS" but not "ops_01".
        if (request.Recepient != "multicast")
        {
          subscriptions = subscriptions
            .Where( _ => _.ServicePrincipal != null && _.ServicePrincipal.ClientName.Equals(request.Recepient, StringComparison.OrdinalIgnoreCase))
            .ToList();
        }

        Logger.Trace(_ => _.Message("Publishing Message:[{0}] to [{1}] subscribers", publishedMessage.ToDebugString(), subscriptions.Count));
        // If one subscriber throws, the rest of the loop is skipped; the catch below only logs it.
        subscriptions.ForEach(x => x.PublishMessage(request));
        Logger.Trace(_ => _.Message("Finished Publishing Message:[{0}] to [{1}] subscribers", publishedMessage.ToDebugString(), subscriptions.Count));
      }
      catch (Exception exception)
      {
        Logger.Error(_ => _.Message("An error ocurred while publishing a message").Exception(exception));
      }
    }

    /// <summary>
    /// Publishes a message to a subscriber.
    /// </summary>
    /// <param name="message">The message to be published.</param>
    /// <returns>
    /// A response whose <b>WasPublished</b> is <b>true</b> when the message was published; otherwise <b>false</b>.
    /// </returns>
    public PublishMessageToUserResponse PublishMessageToUser(PublishMessageToUserRequest message)
    {
      try
      {
        // InjectFrom copies same-named properties into a PublishMessageRequest so the same
        // subscriber call can be reused.
        var request = new PublishMessageRequest();
        request.InjectFrom(message);

        Logger.Trace(_ => _.Message("PublishMessageRequest: [{0}]", m_JsonSerializer.JsonSerialize(request)));

        var subscriptions = Subscription
          .GetSubscribersReadOnly<Controllers.Subscription>(request.EventOperation)
          .ToList();

        if (request.Recepient != "multicast")
        {
          // Unlike the queued overload, this compares only the client part before the first
          // underscore, so recipient "ops" matches both "ops_01" and "OPS".
          subscriptions = subscriptions
            .Where(_ => _.ServicePrincipal != null && GetClientFromFullClientIdentifier(_.ServicePrincipal.ClientName).Equals(request.Recepient, StringComparison.OrdinalIgnoreCase))
            .ToList();
        }

        // WasPublished ends up true only if at least one subscriber matched and every delivery
        // returned, since a throw goes to the catch and becomes a fault instead.
        var subscriberCount = subscriptions.Count;

        Logger.Trace(x => x.Message("Publishing Message:[{0}] to [{1}] subscribers", request.ToDebugString(), subscriptions.Count));
        subscriptions.ForEach(x => x.PublishMessage(request));
        Logger.Trace(x => x.Message("Finished Publishing Message:[{0}] to [{1}] subscribers", request.ToDebugString(), subscriptions.Count));
        return new PublishMessageToUserResponse { WasPublished = subscriberCount > 0 };
      }
      catch (Exception ex)
      {
        string exceptionMessage = string.Format(CultureInfo.InvariantCulture, "Unexpected exception while publishing message:[{0}]", message.EventOperation);
        Logger.Error(exceptionMessage, ex);
        throw new FaultException<Exception>(ex, exceptionMessage);
      }
    }

    /// <summary>
    /// Returns the trimmed text before the first underscore, or the whole trimmed string when there
    /// is none; for example, " ops_01 " gives "ops".
    /// </summary>
    private string GetClientFromFullClientIdentifier(string clientIdentifier)
    {
      int trim = clientIdentifier.IndexOf('_');

      if (trim == -1)
      {
        return clientIdentifier.Trim();
      }

      return clientIdentifier.Substring(0, trim).Trim();
    }
  }
}
