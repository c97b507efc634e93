using System.Diagnostics.CodeAnalysis;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification
{
  using System;

  /// <summary>
  /// Processor factory for CDS notification messages.
  /// </summary>
  /// <seealso cref="ICdsNotificationMessageProcessorFactory"/>
  public class CdsNotificationMessageProcessorFactory : ICdsNotificationMessageProcessorFactory    
  {
    #region Private Variables

    /// <summary>
    /// Unity container.
    /// </summary>
    private readonly IUnityContainer m_UnityContainer;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="CdsNotificationMessageProcessorFactory" /> class.
    /// </summary>
    ///<param name="unityContainer">Unity container.</param>
    public CdsNotificationMessageProcessorFactory(IUnityContainer unityContainer)
    {

      m_UnityContainer = unityContainer;
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Gets a processor for the given notification type from the factory.
    /// </summary>
    /// <param name="notificationType">The notification type.</param>   
    /// <returns>The processor registered for the notification type.</returns>
    public ICdsNotificationMessageProcessor GetProcessor(string notificationType)
    { 
      return m_UnityContainer.Resolve<ICdsNotificationMessageProcessor>(notificationType.ToUpper());
    }
    
    #endregion
  } 
}
