namespace CYRETIX.Sequoia.Client.Core.Services
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using CYRETIX.Common;
  using CYRETIX.Common.Logging;
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Common.Domain.Events;
  using CYRETIX.Sequoia.Composite.WinForms.Services;
  using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
  using CYRETIX.Sequoia.Server.Client.PublicationService;

  /// <summary>
  /// This service supplies access to report notification services.
  /// </summary>
  public class ReportNotificationService : IReportNotificationService
  {
    #region Private Variables

    /// <summary>
    /// Defines the log.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(ReportNotificationService));

    /// <summary>
    /// Defines the subscription manager.
    /// </summary>
    private ISubscriptionService m_SubscriptionService;

    /// <summary>
    /// Defines the user information service.
    /// </summary>
    private readonly IUserInfoService m_UserInfoService;

    /// <summary>
    /// Defines the list of report notification handlers.
    /// </summary>
    private IDictionary<string, List<Action<IReportNotificationArgs>>> m_ReportNotificationHandlers;

    /// <summary>
    /// Defines whether the object has been disposed.
    /// </summary>
    private bool m_Disposed;

    /// <summary>
    /// Defines the subscription token issued by the subscription service.
    /// </summary>
    private SubscriptionServiceToken m_SubscriptionToken;

    #endregion Private Variables

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ReportNotificationService"/> class.
    /// </summary>
    /// <param name="subscriptionService">subscriptionService.</param>
    /// <param name="userInfoService">User Information Service.</param>
    public ReportNotificationService(ISubscriptionService subscriptionService, IUserInfoService userInfoService)
    {
      m_SubscriptionService = subscriptionService;
      m_UserInfoService = userInfoService;
      m_ReportNotificationHandlers = new Dictionary<string, List<Action<IReportNotificationArgs>>>();
      this.Subscribe();
    }

    #endregion Constructors

    #region Public Methods

    /// <summary>
    /// Register for receipt of notifications when a report is generated with the specified report name.
    /// </summary>
    /// <param name="reportName">The name of the report to register.</param>
    /// <param name="notificationDelegate">A delegate to call when a notification is received.</param>
    public void RegisterForReportNotification(string reportName, Action<IReportNotificationArgs> notificationDelegate)
    {
      List<Action<IReportNotificationArgs>> listOfHandlers;

      if (m_ReportNotificationHandlers.TryGetValue(reportName, out listOfHandlers))
      {
        listOfHandlers.Add(notificationDelegate);
        return;
      }

      listOfHandlers = new List<Action<IReportNotificationArgs>> { notificationDelegate };

      m_ReportNotificationHandlers.Add(reportName, listOfHandlers);
    }

    #endregion Public Methods

    #region Private Methods

    /// <summary>
    /// Subscribes this instance.
    /// </summary>
    private void Subscribe()
    {
      var currentUser = m_UserInfoService.UserName;

      // Build the event for the user and then connect to the report notification signal at the publication service.
      var eventName = string.Format("{0}-event://sequoiaReportGenerated", currentUser).ToLower();

      m_SubscriptionToken = new SubscriptionServiceToken(eventName);
      m_SubscriptionService.Subscribe(m_SubscriptionToken, this.OnReportGenerated);
      Logger.Debug(string.Format("ReportNotificationService has subscribed to event {0}", eventName));
    }

    /// <summary>
    /// Called when report generated.
    /// </summary>
    /// <param name="sender">The sender of this event.</param>
    /// <param name="args">The <see cref=" MessageReceivedEventArgs"/> instance containing the event data.</param>
    private void OnReportGenerated(object sender, MessageReceivedEventArgs args)
    {
      var payLoad = Utilities.DeserializeFromXml<ReportInformation>((string)args.Content);

      var storedProc = m_ReportNotificationHandlers
          .Where(x => x.Key.Equals(payLoad.ReportName))
          .Select(x => x.Value)
          .FirstOrDefault();

      if (storedProc == null)
      {
        return;
      }

      foreach (var action in storedProc)
      {
        action(new ReportNotificationArgs { DocumentStoreIdentifier = payLoad.Id, ReportName = payLoad.ReportName, ReportTitle = payLoad.ReportTitle });
      }
    }

    #endregion Private Methods

    #region IDisposable Members

    /// <summary>
    /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources. 
    /// </summary>
    public void Dispose()
    {
      // Dispose of this class and suppress finalization.
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion IDisposable Members

    #region Private Methods

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing">
    /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
    /// </param>
    private void Dispose(bool disposing)
    {
      if (m_Disposed)
      {
        return;
      }

      if (disposing)
      {
        // Cleanup managed resources.
        m_ReportNotificationHandlers.Clear();

        if (m_SubscriptionToken != null && m_SubscriptionService != null)
        {
          m_SubscriptionService.Unsubscribe(m_SubscriptionToken);
        }
      }

      m_ReportNotificationHandlers = null;
      m_SubscriptionService = null;
      m_SubscriptionToken = null;

      m_Disposed = true;
    }

    #endregion Private Methods

    /// <summary>
    /// Defines the internal class {ReportNotificationArgs} implementing the <see cref="IReportNotificationArgs"/> interface.
    /// </summary>
    private class ReportNotificationArgs : IReportNotificationArgs
    {
      /// <summary>
      /// Gets the report title.
      /// </summary>
      public string ReportTitle { get; set; }

      /// <summary>
      /// Gets the report name.
      /// </summary>
      public string ReportName { get; set; }

      /// <summary>
      /// Gets the report's document store identifier.
      /// </summary>
      public Guid DocumentStoreIdentifier { get; set; }
    }
  }
}
