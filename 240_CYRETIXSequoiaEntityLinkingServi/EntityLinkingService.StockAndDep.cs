using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Dep;

namespace CYRETIX.Sequoia.EntityLinkingService
{
  public partial class EntityLinkingService :
    Service.Contracts.EntityLinkingService.ServiceContracts.IEntityLinkingService
  {
    #region IEntityLinkingService methods

    /// <summary>
    /// Returns the corresponding QUANEBEX inventory linked to the supplied AGENT inventory record.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <exception cref="CYRETIX.Sequoia.Service.Contracts.Events.Faults.ObjectNotFoundFault">Thrown if the AGENT inventory can not be found.</exception> 
    /// <exception cref="CYRETIX.Sequoia.Service.Contracts.Events.Faults.DataValidationFault">Thrown if one or more errors occurred with request validation.</exception>
    /// <returns>A response containing the entity identifier of the QUANEBEX inventory linked to the supplied or <c>null</c> if no linked entity is found.</returns>   
    public Service.Contracts.EntityLinkingService.DataContracts.GetQuanebexInventoryAssociatedToAgentInventoryResponse GetQuanebexInventoryAssociatedToAgentInventory(Service.Contracts.EntityLinkingService.DataContracts.GetQuanebexInventoryAssociatedToAgentInventoryRequest request)
    {
      var agentInventoryIdentifier = request.AgentInventoryIdentifier
        .ToDomain(m_DomainEntitiesProvider);

      Logger.Debug(x => x.Message(string.Format(
        "Received a request to GetQuanebexInventoryAssociatedToAgentInventory for AgentInventoryID: [{0}]",
        agentInventoryIdentifier.Id)));

      var quanebexInventoryId = m_DataProvider.GetQuanebexInventoryIdAssociatedToAgentInventory(agentInventoryIdentifier.Id);

      Logger.Debug(x => x.Message(string.Format(
        "Data provider returned [{0}]",
        quanebexInventoryId.HasValue ? quanebexInventoryId.Value.ToString() : "NULL")));

      return new Service.Contracts.EntityLinkingService.DataContracts.GetQuanebexInventoryAssociatedToAgentInventoryResponse
      {
        QuanebexInventoryIdentifier = quanebexInventoryId.HasValue ? 
          m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(quanebexInventoryId.Value).ToDto() :
          null
      };
    }

    /// <summary>
    /// Returns the corresponding StockHeaderID linked to the supplied CDS OLI declaration record.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <exception cref="CYRETIX.Sequoia.Service.Contracts.Events.Faults.ObjectNotFoundFault">Thrown if the CDS declaration can not be found.</exception> 
    /// <exception cref="CYRETIX.Sequoia.Service.Contracts.Events.Faults.DataValidationFault">Thrown if one or more errors occurred with request validation.</exception>  
    /// <returns>A response containing the entity identifier of the stock record linked to the supplied or <c>null</c> if no linked entity is found.</returns>   
    public Service.Contracts.EntityLinkingService.DataContracts.GetStockRecordAssociatedWithCdsOfflineImportDeclarationResponse GetStockRecordAssociatedWithCdsOfflineImportDeclaration(Service.Contracts.EntityLinkingService.DataContracts.GetStockRecordAssociatedWithCdsOfflineImportDeclarationRequest request)
    {
      var cdsOliIdentifier = request.CdsOfflineImportDeclarationIdentifier
        .ToDomain(m_DomainEntitiesProvider);

      Logger.Debug(x => x.Message(
        "Processing request to GetStockRecordAssociatedWithCdsOfflineImportDeclaration for CDS OLI ID: [{0}]",
        cdsOliIdentifier.Id));

      var stockHeaderId = m_DataProvider.GetStockHeaderLinkedToCdsOfflineImportDeclaration(cdsOliIdentifier.Id);

      if (!stockHeaderId.HasValue)
      {
        Logger.Debug(x => x.Message(
          "Data provider returned no matching stock record associated with CDS OLI declaration with ID: [{0}]",
          cdsOliIdentifier.Id));

        return new Service.Contracts.EntityLinkingService.DataContracts.GetStockRecordAssociatedWithCdsOfflineImportDeclarationResponse();
      }

      Logger.Debug(x => x.Message(
        "Data provider returned StockHeaderID: [{0}] associated with CDS OLI declaration with ID: [{1}]",
        stockHeaderId.Value, cdsOliIdentifier.Id));

      return new Service.Contracts.EntityLinkingService.DataContracts.GetStockRecordAssociatedWithCdsOfflineImportDeclarationResponse
      {
        StockHeaderIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IStockRecord>(stockHeaderId.Value).ToDto()
      };
    }

    /// <summary>
    /// Unlinks a CDS declaration from the DEP record.
    /// </summary>
    /// <param name="request">The request.</param>
    public Service.Contracts.EntityLinkingService.DataContracts.UnlinkCdsDeclarationFromDepResponse UnlinkCdsDeclarationFromDep(Service.Contracts.EntityLinkingService.DataContracts.UnlinkCdsDeclarationFromDepRequest request)
    {
      Logger.Debug(x => x.Message(
        "Processing request to UnlinkCdsDeclarationFromDep for CDS Identifier matching ID: [{0}]",
        request.DepHeaderIdentifier.EntityId));

      var cdsDeclarationIdentifier = request.DepHeaderIdentifier
        .ToDomain(m_DomainEntitiesProvider);

      m_DataProvider.UnlinkCdsDeclarationFromDep(cdsDeclarationIdentifier.Id);

      Logger.Debug(x => x.Message(string.Format(
           "Cds declaration with ID [{0}] successfully unlink from DEP record",
           cdsDeclarationIdentifier.Id)));

      return new Service.Contracts.EntityLinkingService.DataContracts.UnlinkCdsDeclarationFromDepResponse();
    }

    /// <summary>
    /// Get the unique identifiers of the DEP header records that are directly associated with a specific CDS declaration record.
    /// </summary>
    /// <param name="request">The request.</param>
    public Service.Contracts.EntityLinkingService.DataContracts.GetDepHeaderIdentifiersLinkedToCdsDeclarationResponse GetDepHeaderIdentifiersLinkedToCdsDeclaration(Service.Contracts.EntityLinkingService.DataContracts.GetDepHeaderIdentifiersLinkedToCdsDeclarationRequest request)
    {
      Logger.Debug(x => x.Message(
        "Processing request to GetDepHeaderIdentifiersLinkedToCdsDeclaration for CDS Identifier matching ID: [{0}]",
        request.CdsDeclarationIdentifier.EntityId));

      var cdsDeclarationIdentifier = request.CdsDeclarationIdentifier
        .ToDomain(m_DomainEntitiesProvider);

      var result = m_DataProvider.GetDepHeaderIdsLinkedToCdsDecalration(cdsDeclarationIdentifier.Id);

      if (result == null || !result.Any())
      {
        Logger.Debug(x => x.Message(
          "No DEP Header IDs found which are associated to CDS Declaration matching ID: [{0}]",
          request.CdsDeclarationIdentifier.EntityId));

        return new Service.Contracts.EntityLinkingService.DataContracts.GetDepHeaderIdentifiersLinkedToCdsDeclarationResponse();
      }


      Logger.Debug(x => x.Message(
        "Found {0} DEP Header IDs which are associated to CDS Declaration matching ID: [{1}]",
        result.Count, request.CdsDeclarationIdentifier.EntityId));

      var identifiers = result
        .Select(guid => m_DomainEntitiesProvider.MakeEntityIdentifier<IDepHeader>(guid))
        .ToList();

      return new Service.Contracts.EntityLinkingService.DataContracts.GetDepHeaderIdentifiersLinkedToCdsDeclarationResponse
      {
        DepHeaderIdentifiers = identifiers.Select(x => x == null ? null : x.ToDto()).ToList()
      };
    }

    #endregion

  }
}
