namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers
{
  using System;
  using CYRETIX.Common.Logging;
  using CYRETIX.Sequoia.Common.Domain.Enum;
  using CYRETIX.Sequoia.Common.Domain.Events;
  using CYRETIX.Sequoia.Mpe.Cds.Contracts;
  using CYRETIX.Sequoia.Server.Client;
  using CYRETIX.Sequoia.Server.Client.CdsService;

  /// <summary>
  /// Represents an class that provides the required functionality for processing 
  /// MPE Upload Document accepted status updates from Helios.
  /// </summary>
  /// <seealso cref="IHeliosRequestSuccessHandler" />
  public class UploadDocumentRequestSuccessHandler : RequestSuccessHandlerBase, IHeliosRequestSuccessHandler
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
    /// Initializes a new instance of the <see cref="UploadDocumentRequestSuccessHandler"/> class.
    /// </summary>
    /// <param name="serviceClientFactory">The service client factory.</param>
    public UploadDocumentRequestSuccessHandler(IServiceClientFactory serviceClientFactory)
    {
      m_CdsDeclarationService = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
    }

    #endregion

    #region Public Methods and Operators

    /// <summary>
    /// Marks the uploaded document of the CDS Declaration as uploaded.
    /// </summary>
    /// <param name="messagePayload">The Helios message payload.</param>
    public void HandleMessage(HeliosMessagePayload messagePayload)
    {
      var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
      var filename = messagePayload.GetMetaDataValue("OriginalFileName");

      var documentFilename = messagePayload.GetMetaDataValue("DocumentFilename");
      
      Logger.Debug(x => x.Message("Processing Communication Response message. Invoking CDS Declaration service to update document with filename: [{0}] for CDS Declaration with LRN: [{1}].", filename, localReferenceNumber));

      try
      {
        //Call the CDS Declaration service to update state on the local document                  
        m_CdsDeclarationService.UpdateDocumentUploadStatus(localReferenceNumber, filename, CdsDocumentUploadStatusEnum.UploadedPending, null, DateTime.Now, documentFilename);
      }
      catch (Exception e)
      {        
        Logger.Error(x => x.Message("An unexpected error occurred when attempting to invoke UpdateDocumentUploadStatus on CDS Declaration service").Exception(e));
        throw; 
      }
    }

    #endregion
  }
}
