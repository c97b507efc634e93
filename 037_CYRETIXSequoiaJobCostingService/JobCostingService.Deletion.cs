/*
 * Implements the job costing service's deletion and lookup operations: removing a job costing
 * header or a sales invoice, finding the header tied to an accrual or a sale, and listing charge
 * lines available to be invoiced. Each method converts the request's identifier to a domain
 * identifier through m_DomainEntitiesProvider and then hands the work to the data provider, the
 * entity linking client or an implementation class. Header deletion is the only multi-step path:
 * it validates, unlinks and deletes under one lock, expires the cache under another, then may
 * publish an event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderImplementation;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.JobCostingService.SalesInvoiceImplementation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using PostSharp.Extensibility;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

namespace CYRETIX.Sequoia.JobCostingService
{
	/// <summary>
	/// Exposes web methods for accessing Job Costing data.
	/// </summary>
	public partial class JobCostingService : IJobCostingService
	{
    #region Delete Job Costing Header 
    /// <summary>
    /// Returns an empty response both when no header is linked to the parent and after a successful
    /// delete, so callers cannot tell the two apart from the response.
    /// </summary>
    public DeleteJobCostingHeaderResponse DeleteJobCostingHeader(DeleteJobCostingHeaderRequest request)
    {
      Logger.Debug(x => x.Message(String.Format("Received request to delete JobCostingHeader for Parent ID [{0}].", request.JobCostingHeaderParentIdentifier.EntityId)));
      var jobCostingHeaderParentIdentifier = request.JobCostingHeaderParentIdentifier.ToDomain(m_DomainEntitiesProvider);
      // The header is found through its link to the parent, not by its own id, because the request
      // carries only the parent's identifier.
      var jobCostingHeaderIdentifier = EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(jobCostingHeaderParentIdentifier);
      if (jobCostingHeaderIdentifier == null)
      {
        Logger.Debug(x => x.Message(String.Format("JobCostingHeader does not exist for Parent ID [{0}].", request.JobCostingHeaderParentIdentifier.EntityId)));
        return new DeleteJobCostingHeaderResponse();
      }
      // Validation runs before the lock is taken, so it is not part of the locked
      // unlink-and-delete step.
      var validationErrors = new JobCostingHeaderImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_JobCostingDataProvider).CanDeleteJobCosting(jobCostingHeaderIdentifier, jobCostingHeaderParentIdentifier);
      // Any validation error stops the delete before anything is unlinked or removed; the errors
      // travel to the client inside a typed fault.
      if (validationErrors.Any())
      {
        throw new FaultException<JobCostingHeaderValidationFault>(
            new JobCostingHeaderValidationFault()
            {
              ValidationErrors = validationErrors
            }, new FaultReason("Delete JobCosting Header failed validation"));
      }

      lock (m_DeleteJobCostingHeaderLock)
      {
        // The link is removed before the header row, and both calls sit in one lock so callers
        // sharing this lock object cannot interleave the two steps.
        EntityLinkingServiceClient.UnlinkJobCostingHeaderFromParent(jobCostingHeaderIdentifier);
        m_JobCostingDataProvider.DeleteJobCostingHeader(jobCostingHeaderIdentifier.Id);
      }

      // invalidate the JobCostingHeader cache.
      string cacheKey = String.Format("JobCostingEntity_{0}", jobCostingHeaderParentIdentifier.Id);
      // The key is built from the parent's Id, so a parent with Id g expires "JobCostingEntity_g";
      // the entry is expired only after the delete has finished.
      lock (m_JobCostingCacheLock)
      {
        CacheServiceClient.Expire(cacheKey);
      }

      //Publish PubSubEvents
      if ((jobCostingHeaderParentIdentifier.EntityType) == (typeof(IJobHeader).Name))
      {
        // The event is published only when the parent's EntityType equals the IJobHeader interface
        // name, so other parent types delete silently.
        PublishPubSubEvents(jobCostingHeaderParentIdentifier, "jobLinksUpdate");
      }

      return new DeleteJobCostingHeaderResponse();
    }

    #endregion

    #region Delete Sales Invoice
    /// <summary>
    /// Deletes the sales invoice.
    /// </summary>
    /// <param name="request">The request.</param>
    public DeleteSalesInvoiceResponse DeleteSalesInvoice(DeleteSalesInvoiceRequest request)
    {
      // Only the raw EntityId is taken from the request; no domain conversion is done before the
      // delete is handed to SalesInvoiceImpl.
      var salesInvoiceId = request.SalesInvoiceEntityIdentifier.EntityId;
      Logger.Debug(x => x.Message(String.Format("Received request to delete SalesInvoice[{0}].", salesInvoiceId)));

      // A new SalesInvoiceImpl is built for each call from the service's shared providers, and the
      // response is returned without any result from it.
      new SalesInvoiceImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_LookupService, m_JobCostingDataProvider).DeleteSalesInvoice(salesInvoiceId);

      return new DeleteSalesInvoiceResponse();
    }


    #endregion

    public GetJobCostingHeaderIdentifierAssociatedAccrualResponse GetJobCostingHeaderIdentifierAssociatedAccrual(GetJobCostingHeaderIdentifierAssociatedAccrualRequest request)
    {
      Logger.Debug(x => x.Message("Received request to  get the job costing header identifier for accural identifier : {0}", request.AccrualIdentifier.EntityId));
       
      var accuralIdentifier = request.AccrualIdentifier.ToDomain(m_DomainEntitiesProvider);
      // The data provider looks up the header by the accrual's Id and returns Guid.Empty when none
      // is associated.
      var jobCostingHeaderId = m_JobCostingDataProvider.GetJobCostingHeaderIdentifierAssociatedToAccural(accuralIdentifier.Id); 
      var response = new GetJobCostingHeaderIdentifierAssociatedAccrualResponse();
      
      // On Guid.Empty the response's header identifier is left at its default, signalling that no
      // header is associated.
      if(jobCostingHeaderId != Guid.Empty)
      {
        response.JobCostingHeaderIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(jobCostingHeaderId).ToDto();
      }
      
      Logger.Debug(x => x.Message("Returning the job costing header identifier associated to the Accural identifier."));
      
      return response;
    }

    /// <summary>
    /// Follows the same steps as the accrual lookup, but keyed by the sale's Id.
    /// </summary>
    public GetJobCostingHeaderIdentifierAssociatedToSaleResponse GetJobCostingHeaderIdentifierAssociatedToSale(GetJobCostingHeaderIdentifierAssociatedToSaleRequest request)
    {
      Logger.Debug(x => x.Message("Received a request to retrieve the JobCostingHeaderIdentifier for Sale identifier : {0}", request.SaleIdentifier.EntityId));

      var saleIdentifier = request.SaleIdentifier.ToDomain(m_DomainEntitiesProvider);
      var jobCostingHeaderId = m_JobCostingDataProvider.GetJobCostingHeaderIdentifierAssociatedToSale(saleIdentifier.Id);
      var response = new GetJobCostingHeaderIdentifierAssociatedToSaleResponse();
      if (jobCostingHeaderId != Guid.Empty)
      {
        response.JobCostingHeaderIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(jobCostingHeaderId).ToDto();
      }

      Logger.Debug(x => x.Message("Returning the job costing header identifier associated to the Sale identifier."));
      return response;
    }

    #region  GetSalesAvailableToBeInvoiced
    public GetSalesAvailableToBeInvoicedResponse GetSalesAvailableToBeInvoiced(GetSalesAvailableToBeInvoicedRequest request)
    {
      Logger.Debug(x => x.Message("Received a request to Get Sales Available To Be Invoiced"));
      var jobCostingHeaderIdenifier = request.JobCostingHeaderIdentifier.ToDomain(m_DomainEntitiesProvider);

      var chargeLines = m_JobCostingDataProvider.GetChargeLinesAvailableToBeInvoiced(jobCostingHeaderIdenifier.Id);
      IDictionary<Type, Dictionary<Guid, ISequoiaEntity>> lookupCaches = new Dictionary<Type, Dictionary<Guid, ISequoiaEntity>>();

      // One lookupCaches dictionary is passed to every charge line conversion, so all conversions
      // in this request share it.
      var returnChargeLines = chargeLines == null ? null : chargeLines.Select(x => x.ToDto(m_LookupService, m_DomainEntitiesProvider, lookupCaches)).ToList();
      // A null result from the data provider becomes an empty list, so the response never carries
      // null charge lines.
      if(returnChargeLines == null)
        returnChargeLines = new List<ChargeLineDto>();
      return new GetSalesAvailableToBeInvoicedResponse
                 {
                   ChargeLines = returnChargeLines
                 };
    }
    #endregion
  }
}
