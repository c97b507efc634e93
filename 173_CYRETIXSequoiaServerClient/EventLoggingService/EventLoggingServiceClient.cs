/*
 * Sends log events to the event logging service, holding them in a bounded in-memory queue while
 * the endpoint cannot be found. An EndpointNotFoundException switches the client to NotProcessing,
 * queues the event and starts a 60-second timer. OnTick then sets Retry and drains the queue until
 * it is empty or the endpoint fails again. The state field and the queue are shared between
 * callers and the timer thread.
 */
namespace CYRETIX.Sequoia.Server.Client.EventLoggingService
{
  using CYRETIX.Common.Logging;
  using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
  using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts;
  using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.ServiceContracts;
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Linq;
  using System.Reflection;
  using System.ServiceModel;
  using System.ServiceModel.Channels;
  using System.Threading;

  public class EventLoggingServiceClient : ServiceClient<IEventLoggingService>, IEventLoggingServiceClient
  {
    /// <summary>
    /// Processing is the zero value, so a new client starts by uploading each event directly.
    /// </summary>
    private enum Processing
    {
      Processing,
      NotProcessing,
      Retry
    }

    private readonly Queue<LogEventRequest> m_QueuedEvents = new Queue<LogEventRequest>();
    private readonly object m_SyncObject = new object();
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    private Processing m_Processing;
    private Timer m_UpdateTimer;

    public EventLoggingServiceClient()
      : this(EndpointConfigurationNames.EventLoggingService)
    {
      Logger.Debug(_ => _.Message("Creating endpoint using default configuration endpoint name:[{0}]", EndpointConfigurationNames.EventLoggingService));
    }

    public EventLoggingServiceClient(string configurationEndPointName)
      : base(configurationEndPointName)
    {
      Logger.DebugFormat("Creating a new EventLoggingServiceClient using endpoint name:[{0}]", configurationEndPointName);
    }

    public EventLoggingServiceClient(string configurationEndPointName, ICredential credential)
      : base(configurationEndPointName, credential)
    {
      Logger.DebugFormat("Creating a new EventLoggingServiceClient using endpoint name:[{0}]", configurationEndPointName);
    }

    public EventLoggingServiceClient(Binding binding, EndpointAddress endpointAddress)
      : base(binding, endpointAddress)
    {
      Logger.DebugFormat("Creating a new EventLoggingServiceClient using endpoint address:[{0}]", endpointAddress);
    }

    [DebuggerStepThrough]
    public void LogEvent(LogEventRequest request)
    {
      // In NotProcessing or Retry the event joins the queue, so it is sent after older queued
      // events rather than ahead of them.
      if (m_Processing != Processing.Processing)
      {
        QueueEvent(request);
        return;
      }

      UploadEvent(request);
    }

    private void ProcessEvents()
    {
      while (true)
      {
        // An upload inside this loop that fails on the endpoint sets NotProcessing and requeues
        // its event at the tail, which ends the drain until the next tick.
        if (m_Processing == Processing.NotProcessing)
        {
          return;
        }

        LogEventRequest next;
        lock (m_SyncObject)
        {
          if (!m_QueuedEvents.Any())
          {
            return;
          }

          next = m_QueuedEvents.Dequeue();
        }

        UploadEvent(next);
      }
    }

    private void UploadEvent(LogEventRequest logEventRequest)
    {
      // Only EndpointNotFoundException keeps the event; any other failure drops it in the empty
      // catch and leaves the state as it was.
      try
      {
        using (var proxy = GetDisposableProxy())
        {
          proxy.Channel.LogEvent(logEventRequest);
        }

        // Any successful send, including one made during the drain, returns the client to direct
        // uploading.
        m_Processing = Processing.Processing;
      }
      catch (EndpointNotFoundException)
      {
        m_Processing = Processing.NotProcessing;
        QueueEvent(logEventRequest);
        StartTimer();
      }
      catch
      {
      }
    }

    private void StartTimer()
    {
      lock (m_SyncObject)
      {
        if (m_UpdateTimer == null)
        {
          // Created only when no timer exists; the 60-second period never repeats because OnTick
          // disposes the timer on its first firing, and clearing the field lets a later failure
          // start a new one.
          m_UpdateTimer = new Timer(OnTick, null, TimeSpan.FromSeconds(60), TimeSpan.FromSeconds(60));
        }
      }
    }

    private void QueueEvent(LogEventRequest logEventRequest)
    {
      lock (m_SyncObject)
      {
        m_QueuedEvents.Enqueue(logEventRequest);

        // Caps the queue at 1000 entries: enqueuing the 1001st pushes out the oldest.
        if (m_QueuedEvents.Count > 1000)
        {
          m_QueuedEvents.Dequeue();
        }
      }
    }

    private void OnTick(object state)
    {
      if (m_UpdateTimer != null)
      {
        m_UpdateTimer.Dispose();
        m_UpdateTimer = null;
      }

      m_Processing = Processing.Retry;

      ProcessEvents();
    }
  }
}
