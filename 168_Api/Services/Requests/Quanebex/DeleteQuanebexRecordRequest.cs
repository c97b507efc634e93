/*
 * Deletes a stored inventory consignment named by an XML request, but only after every deletion
 * check passes. MapRequestToEntity deserializes the request into an identifier, and
 * ProcessRequestWithMappedObject uses it to fetch the consignment through the proxy. It then
 * collects rule failures from CanDelete and from the job costing service for the consignment, its
 * subordinate records and their subordinates. All failures go into the response's errors. Only
 * when none are found does it delete the job costing headers, subordinates first, then the
 * consignment, and set ReturnValue to "true".
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using static CYRETIX.Common.Utilities;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Proxies;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Quanebex
{
    internal class DeleteQuanebexRecordRequest : ProcessServiceRequestTemplate<quanebexInventoryIdentifier>
    {
        /// <summary>
        /// One logger is shared by all instances and is named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory()
                                                            .GetLoggingService(MethodBase.GetCurrentMethod()
                                                                                        .DeclaringType);

        protected override string XsdFileName
        {
            get { return "QuanebexInventoryIdentifier.xsd"; }
        }

        public DeleteQuanebexRecordRequest(IUnityContainer container) : base(container)
        {
        }

        protected override quanebexInventoryIdentifier MapRequestToEntity(string requestContent)
        {
            // The request XML becomes the identifier whose six key parts drive the lookup below.
            var result = requestContent.DeserializeFromXml<quanebexInventoryIdentifier>();
            return result;
        }

        protected override void ProcessRequestWithMappedObject(quanebexInventoryIdentifier mappedObject,
            SequoiaApiResponse response)
        {
            var quanebexProxy = Container.Resolve<IQuanebexProxy>();

            // All six identifier parts are passed together, so the lookup matches on the full
            // combination.
            var inventoryResponse = quanebexProxy.GetQuanebexInventoryConsignment(
                mappedObject.airwaybillPrefix,
                mappedObject.airwaybillMaster,
                mappedObject.airwaybillHouse,
                mappedObject.splitRef,
                mappedObject.shedCode,
                mappedObject.shedLocation);

            // When no consignment matches, one error is reported and no checks or deletions run.
            if (inventoryResponse == null)
            {
                Logger.Debug(x => x.Message("Unable to find matching consignment from [{0}]", mappedObject.ToDebugString()));

                response.Errors.Add(new ErrorResponse("Unable to find matching consignment"));
                return;
            }

            Logger.Debug(x => x.Message("Attempting to delete an erts inventory with the ID {0}", inventoryResponse.Id));

            // ToList makes sure CanDelete is evaluated once, because the result is tested here and
            // again before any deletion. Its failures are reported, but processing goes on so that
            // job costing failures are reported in the same response.
            var validation = (inventoryResponse.CanDelete()).ToList();

            if (validation.Any())
            {
                foreach (var rule in validation)
                {
                    response.Errors.Add(new ErrorResponse(rule.ErrorMessage));
                }
            }

            // Get a Credential for the JobCostingServiceClient
            var domainEntitiesProvider = Container.Resolve<IDomainEntitiesProvider>();

            // This credential carries the caller's UserId. It is used both by the job costing
            // client and for the final consignment delete.
            var credential = domainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = UserId;

            var jobCostingService = Container.Resolve<IJobCostingServiceClient>();
            jobCostingService.Credential = credential;

            var quanebexEntityIdentifier = domainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(inventoryResponse.Id);

            var errors = new List<string>();

            // Check the parent quanebex
            var parentValidationErrors = jobCostingService.CanDeleteJobCostingHeader(quanebexEntityIdentifier);
            // A null or empty result from the service adds nothing.
            if (parentValidationErrors != null && parentValidationErrors.Any()) errors.AddRange(parentValidationErrors);

            // Check the subordinate etsfs
            var subordinateQuanebexRecords = inventoryResponse.SubordinateRecords;
            var subordinateQuanebexDataList = new List<SubordinateQuanebexData>();

            if (subordinateQuanebexRecords != null && subordinateQuanebexRecords.Any())
            {
                foreach (var record in subordinateQuanebexRecords)
                {
                    // Passing false means each direct subordinate is added together with its own
                    // subordinates. The recursion stops two levels below the consignment.
                    subordinateQuanebexDataList.AddRange(GetSubordinateQuanebexDataList(record, false, domainEntitiesProvider,
                        jobCostingService));

                }
            }

            if (subordinateQuanebexDataList.Any())
            {
                // Entries with empty error lists add nothing to SelectMany, so only real failures
                // are copied.
                if(subordinateQuanebexDataList.Where(x => x.Errors != null && x.Errors.Any()).ToList().Any())
                {
                    errors.AddRange(subordinateQuanebexDataList.SelectMany(x => x.Errors));
                }
            }

            foreach (var error in errors)
            {
                response.Errors.Add(new ErrorResponse(error));
            }

            // Any failure from either source stops the request here, before anything is deleted,
            // and ReturnValue stays unset.
            if (validation.Any() || errors.Any()) return;

            if (subordinateQuanebexDataList.Any())
            {
                // Headers are deleted in list order. For example, child A with grandchildren A1
                // and A2, followed by child B, is deleted as A, A1, A2, B, and the consignment's
                // own header comes after all of them.
                foreach (var subordinateIdentifier in subordinateQuanebexDataList.Select(x => x.SubordinateQuanebexEntityIdentifier).ToList())
                {
                    jobCostingService.DeleteJobCostingHeader(subordinateIdentifier);
                }
            }
            
            // Delete the job costing headers during the main quanebex header delete
            jobCostingService.DeleteJobCostingHeader(quanebexEntityIdentifier);

            // The consignment record is removed only after all of its job costing headers have
            // been deleted.
            quanebexProxy.DeleteQuanebexInventoryConsignment(inventoryResponse.Id, credential);
            response.ReturnValue = "true";
        }

        /// <summary>
        /// Returns one entry for the given record, holding the errors from the job costing deletion
        /// check. When isGrandChild is false, it also returns one entry for each of the record's
        /// direct subordinates, each checked with isGrandChild true.
        /// </summary>
        private List<SubordinateQuanebexData> GetSubordinateQuanebexDataList(IQuanebexInventory quanebexInventory, bool isGrandChild, IDomainEntitiesProvider domainEntitiesProvider, IJobCostingServiceClient jobCostingServiceClient)
        {
            var subordinateQuanebexDataList = new List<SubordinateQuanebexData>();

            var subordinateQuanebexEntityIdentifier = domainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(quanebexInventory.Id);

            var currentSubordinateQuanebexData = new SubordinateQuanebexData
            {
                SubordinateQuanebexEntityIdentifier = subordinateQuanebexEntityIdentifier,
                Errors =
                    jobCostingServiceClient.CanDeleteJobCostingHeader(subordinateQuanebexEntityIdentifier).ToList()
            };

            subordinateQuanebexDataList.Add(currentSubordinateQuanebexData);

            // A grandchild's own subordinates are never visited, which limits the depth to two
            // levels.
            if (isGrandChild) return subordinateQuanebexDataList;

            foreach (var subordinateRecord in quanebexInventory.SubordinateRecords)
            {
                subordinateQuanebexDataList.AddRange(GetSubordinateQuanebexDataList(subordinateRecord, true,
                    domainEntitiesProvider, jobCostingServiceClient));
            }

            return subordinateQuanebexDataList;

        }
    }

    /// <summary>
    /// Pairs a subordinate's entity identifier with the reasons its job costing header cannot be
    /// deleted. The constructor starts Errors as an empty list so that it is not null by default.
    /// </summary>
    internal class SubordinateQuanebexData
    {
        public IEntityIdentifier SubordinateQuanebexEntityIdentifier { get; set; }
        public List<string> Errors { get; set; }

        public SubordinateQuanebexData()
        {
            Errors = new List<string>();
        }
    }
}
