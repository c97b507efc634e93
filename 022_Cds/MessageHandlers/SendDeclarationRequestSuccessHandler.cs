using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Mpe.Cds.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers
{
  /// <summary>
  /// Represents a class that provides the required functionality for processing
  /// MPE Declaration submission status updates from Helios.
  /// </summary>
  /// <seealso cref="IHeliosRequestSuccessHandler" />
  public class SendDeclarationRequestSuccessHandler : RequestSuccessHandlerBase, IHeliosRequestSuccessHandler
  {
    #region Private Static Members

    /// <summary>
    /// Gets the logging service for logging events for this handler.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    
    #endregion

    #region Private Variables

    /// <summary>
    /// CDS service client.
    /// </summary>
    private readonly ICdsDeclarationServiceClient m_CdsDeclarationService;
         
    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="SendDeclarationRequestSuccessHandler"/> class.
    /// </summary>
    /// <param name="serviceClientFactory">The service client factory.</param>
    /// <param name="lookupService">The lookup service.</param>
    public SendDeclarationRequestSuccessHandler(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService)
    {
      m_CdsDeclarationService = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
    }

    #endregion

    #region Public Methods and Operators

    /// <summary>
    /// Sets the Helios message ID on the CDS message log entry.
    /// </summary>
    /// <param name="messagePayload">The Helios message payload.</param>
    public void HandleMessage(HeliosMessagePayload messagePayload)
    {
      if(messagePayload.HeliosMessageId.HasValue)
      {
        var heliosMessageId = messagePayload.HeliosMessageId.Value;
        var messageId = int.Parse(messagePayload.GetMetaDataValue("MessageId"));

        Logger.Debug(
          x => x.Message("About to invoke CDS Declaration Service to set Helios Message ID [{0}] for MessageID: [{1}]", heliosMessageId, messageId));

        m_CdsDeclarationService.SetHeliosMessageIdOnCdsMessageLog(messageId, heliosMessageId);
      }
    }

    #endregion
  }
}
