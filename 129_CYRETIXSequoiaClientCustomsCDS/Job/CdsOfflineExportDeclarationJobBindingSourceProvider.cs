namespace CYRETIX.Sequoia.Client.Customs.CDS.Job
{
  using System.Collections.Generic;
  using System.Windows.Forms;
  using CYRETIX.Sequoia.BusinessObjectModel;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
  using CYRETIX.Sequoia.Server.Client;
  using CYRETIX.Sequoia.Server.Client.CdsService;

  /// <summary>
  /// Provides an implementation of <see cref="ICdsOfflineExportDeclarationJobBindingSourceProvider"/>
  /// </summary>
  public class CdsOfflineExportDeclarationJobBindingSourceProvider : ICdsOfflineExportDeclarationJobBindingSourceProvider
  {
    #region Fields

    /// <summary>
    /// Stores a reference to the cds declaration service client
    /// </summary>
    private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;



    #endregion

    #region Constructors

    /// <summary>
    /// Initialises a new instance of <see cref="CdsOfflineExportDeclarationJobBindingSourceProvider"/>.
    /// </summary>
    /// <param name="serviceClientFactory">The service client factory.</param>
    public CdsOfflineExportDeclarationJobBindingSourceProvider(
      IServiceClientFactory serviceClientFactory)
    {
      m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
    }

    #endregion

    #region ICdsOfflineExportDeclarationJobBindingSourceProvider Members

    /// <summary>
    /// A method to return a <see cref="BindingSource"/> constructed from the specified cds offline export declaration.
    /// </summary>
    /// <param name="cdsOfflineExportDeclarationBusinessObject">The cds offline export declaration.</param>
    /// <returns></returns>
    public BindingSource GetBindingSource(CdsOfflineExportDeclaration cdsOfflineExportDeclarationBusinessObject)
    {
      var importDeclaration = m_CdsDeclarationServiceClient.GetCdsOfflineExportDeclaration(
        cdsOfflineExportDeclarationBusinessObject.UniqueConsignmentReference);

      var viewObject = new CdsOfflineExportDeclarationJobTaskViewObject(importDeclaration);
      return new BindingSource { DataSource = new List<CdsOfflineExportDeclarationJobTaskViewObject> { viewObject } };
    }

    #endregion
  }
}
