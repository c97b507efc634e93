namespace CYRETIX.Sequoia.Client.Customs.CDS.Job
{
  using System.Collections.Generic;
  using System.Windows.Forms;
  using CYRETIX.Sequoia.BusinessObjectModel;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
  using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
  using CYRETIX.Sequoia.Common.Domain.Factories;
  using CYRETIX.Sequoia.Server.Client;
  using CYRETIX.Sequoia.Server.Client.CdsService;

  /// <summary>
  /// Provides an implementation of <see cref="ICdsOfflineImportDeclarationJobBindingSourceProvider"/>
  /// </summary>
  public class CdsOfflineImportDeclarationJobBindingSourceProvider : ICdsOfflineImportDeclarationJobBindingSourceProvider
  {
    #region Fields

    /// <summary>
    /// Stores a reference to the domain entities provider.
    /// </summary>
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

    /// <summary>
    /// Stores a reference to the client lookup service
    /// </summary>
    private readonly ISequoiaEntityLookupService m_LookupService;

    /// <summary>
    /// Stores a reference to the cds declaration service client
    /// </summary>
    private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

    #endregion

    #region Constructors

    /// <summary>
    /// Initialises a new instance of <see cref="CdsOfflineImportDeclarationJobBindingSourceProvider"/>.
    /// </summary>
    /// <param name="serviceClientFactory">The service client factory.</param>
    /// <param name="domainEntitiesProvider">The domain entities provider.</param>
    /// <param name="lookupService">The sequoia entity lookup service.</param>
    public CdsOfflineImportDeclarationJobBindingSourceProvider(
      IServiceClientFactory serviceClientFactory,
      IDomainEntitiesProvider domainEntitiesProvider,
      ISequoiaEntityLookupService lookupService)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_LookupService = lookupService;
      m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
    }

    #endregion

    public BindingSource GetBindingSource(CdsOfflineImportDeclaration cdsOfflineImportDeclarationBusinessObject)
    {
      ICdsOfflineImportDeclaration importDeclaration = m_CdsDeclarationServiceClient.GetOfflineImportDeclaration(
        m_DomainEntitiesProvider
          .MakeEntityIdentifier<ICdsOfflineImportDeclaration>(cdsOfflineImportDeclarationBusinessObject.CdsOfflineImportDeclarationID)
      );

      var viewObject = new CdsOfflineDeclarationJobTaskViewObject(importDeclaration);
      var declarationType = m_LookupService.GetSingleLookup<ICdsDeclarationTypeLookup>("Code = '{0}'", importDeclaration.SubType);

      if (declarationType != null)
      {
        viewObject.Type = string.Format("{0} - {1}", declarationType.Code, declarationType.Description);
      }
      return new BindingSource { DataSource = new List<CdsOfflineDeclarationJobTaskViewObject> { viewObject } };
    }
  }
}
