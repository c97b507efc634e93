using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService : IJobService
    {
        /// <summary>
        /// Returns a response whose JobExternalReferences is left unset rather than an empty list
        /// when the data provider returns null or no items, so callers must handle a null
        /// collection.
        /// </summary>
        public GetJobExternalReferenceResponse GetExternalReferences(GetJobExternalReferenceRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch JobExternalReferences for Job Header Id [{0}]", request.JobHeaderId));
            var response = new GetJobExternalReferenceResponse();

            var jobExternalReferences = DataProvider.GetJobReferences(request.JobHeaderId);

            // Both checks are needed because the provider may return null as well as an empty
            // sequence; the list is only created once at least one reference exists.
            if(jobExternalReferences != null && jobExternalReferences.Any())
            {
                response.JobExternalReferences = new List<JobExternalReferenceDto>();
                jobExternalReferences.ToList().ForEach(externalJobReference => response.JobExternalReferences.Add(externalJobReference.ToDto()));
            }
            Logger.Debug(x => x.Message("Returning external references"));
            return response;
        }

        /// <summary>
        /// A null or empty reference list is not an error here: it returns Saved = false without
        /// throwing. Any exception from mapping or saving is turned into a fault instead.
        /// </summary>
        public SaveJobExternalReferenceResponse SaveExternalReferences(SaveJobExternalReferenceRequest request)
        {
            try
            {
                var response = new SaveJobExternalReferenceResponse();
                Logger.DebugFormat("Processing SaveJobExternalReferenceRequest:[{0}]", request.ToDebugString());
                if (request.JobExternalReferences == null || request.JobExternalReferences.Count == 0)
                {
                    Logger.ErrorFormat("No Job External References exception");
                    response.Saved = false;
                    return response;
                }
                // Every DTO is converted first and the list is built with ToList, so all
                // references reach the data provider in one SaveExternalReferences call.
                var jobExternalReferences = request.JobExternalReferences.Select(externalJobReference => externalJobReference.ToDomain(m_DomainEntitiesProvider)).ToList();
                DataProvider.SaveExternalReferences(jobExternalReferences);
                Logger.Debug(x => x.Message("Returning external references"));

                response.Saved = true;
                return response;
            }
            catch (Exception ex)
            {
                // GetCurrentMethod().Name yields "SaveExternalReferences", so the fault names this
                // operation.
                throw GetFaultException(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Empty ids throw ArgumentNullException directly, and there is no try/catch here, unlike
        /// SaveExternalReferences. The credential is read before the ids are checked.
        /// </summary>
        public LinkDeclarationResponse LinkDeclaration(LinkDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to link a job to a declaration"));
            var response = new LinkDeclarationResponse();

            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);

            if (request.JobHeaderId == Guid.Empty)
            {
                Logger.ErrorFormat("Null JobHeaderId exception");
                throw new ArgumentNullException("Null JobHeaderId exception");
            }

            if (request.DeclarationId == Guid.Empty)
            {
                Logger.ErrorFormat("Null DeclarationId exception");
                throw new ArgumentNullException("Null DeclarationId exception");
            }
            Logger.Debug(x => x.Message("looking for the job header record"));
            // The full job header, not just its id, is passed to the association provider and
            // reused for the update event. Its result is not checked for null.
            var jobHeader = DataProvider.GetJobHeader(request.JobHeaderId);

            Logger.DebugFormat("Processing LinkDeclaration for JobHeaderId [{0}], DeclarationId [{1}]", request.JobHeaderId,
                               request.DeclarationId);
            AssociationDataProvider.LinkDeclarationToJob(request.DeclarationId, jobHeader, credential);

            // The event is published only after the link call returns, so an exception while
            // linking means no event is sent.
            PublishJobLinksUpdateEvent(jobHeader);

            return response;
        }

        /// <summary>
        /// If the declaration has no linked job, nothing is unlinked, no event is sent and an empty
        /// response is returned.
        /// </summary>
        public UnlinkDeclarationResponse UnlinkDeclaration(UnlinkDeclarationRequest request)
        {
            var response = new UnlinkDeclarationResponse();
            if (request.DeclarationId == Guid.Empty)
            {
                Logger.ErrorFormat("Null DeclarationId exception");
                throw new ArgumentNullException("Null DeclarationId exception");
            }
            Logger.DebugFormat("Processing UnlinkDeclaration for DeclarationId [{0}]", request.DeclarationId);
            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);
            var jobId = AssociationDataProvider.GetJobLinkedToDeclaration(request.DeclarationId);
            if (jobId.HasValue)
            {
                // The job header is read before the unlink so that the event published afterwards
                // refers to the job the declaration was linked to.
                var jobHeader = DataProvider.GetJobHeader(jobId.Value);
                AssociationDataProvider.UnlinkDeclarationFromJob(request.DeclarationId, credential);
                PublishJobLinksUpdateEvent(jobHeader);
            }

            return response;
        }

        /// <summary>
        /// JobHeader stays null in three cases: no link, a link to Guid.Empty, or a header id with
        /// no stored record. The caller cannot tell these apart.
        /// </summary>
        public GetJobResponse GetJobLinkedWithDeclaration(GetJobLinkedWithDeclarationRequest request)
        {
            if (request.DeclarationId == Guid.Empty)
            {
                Logger.ErrorFormat("Null DeclarationId exception");
                throw new ArgumentNullException("Null DeclarationId exception");
            }
            Logger.Debug(x => x.Message("Attempting to find the job linked to Declaration with Id: [{0}]", request.DeclarationId));

            var response = new GetJobResponse();

            var result = AssociationDataProvider.GetJobLinkedToDeclaration(request.DeclarationId);
            
            Logger.Debug(x => x.Message("Got response from job service..."));

            if (result.HasValue)
            {
                var jobHeaderId = result.GetValueOrDefault();
                if (jobHeaderId != Guid.Empty)
                {
                    Logger.Debug(x => x.Message("Getting full jobHeader details from the data store..."));
                    var jobHeader = DataProvider.GetJobHeader(jobHeaderId);
                    if (jobHeader != null)
                    {
                        Logger.Debug(x => x.Message("Got the job record, now converting it to a DTO"));
                        response.JobHeader = jobHeader.ToDto();
                    }
                    else
                    {
                        Logger.Debug(x => x.Message("No matching job record found"));
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// StockHeaderId is checked before JobHeaderId, so when both are empty the exception names
        /// StockHeaderId. StockDetailsComplete is passed through unchanged, and no links update
        /// event is published here.
        /// </summary>
        public LinkStockHeaderResponse LinkJobToStockHeader(LinkStockHeaderRequest request)
        {
            var response = new LinkStockHeaderResponse();
            if (request.StockHeaderId == Guid.Empty)
            {
                Logger.ErrorFormat("Null StockHeaderId exception");
                throw new ArgumentNullException("Null StockHeaderId exception");
            }
            if (request.JobHeaderId == Guid.Empty)
            {
                Logger.ErrorFormat("Null JobHeaderId exception");
                throw new ArgumentNullException("Null JobHeaderId exception");
            }
            Logger.DebugFormat("Processing LinkJobToStockheader for StockHeaderId [{0}]", request.StockHeaderId);
            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);

            AssociationDataProvider.LinkStockHeaderToJob(request.JobHeaderId, request.StockHeaderId, request.StockDetailsComplete, credential);

            return response;
        }
    }
}
