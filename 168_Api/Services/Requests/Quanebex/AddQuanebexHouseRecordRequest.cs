/*
 * Adds a house record to an existing Quanebex inventory consignment named in an XML request. The
 * XML is deserialized into a quanebexInventoryExtend, and the parent consignment is looked up by
 * airwaybill prefix and master plus shed code and location. The consignment's category id selects
 * one of two update paths. A basic record is converted to a consolidation, refetched, mapped and
 * saved inside one transaction. A consolidation record is mapped directly and then saved. Both
 * paths report through the shared SequoiaApiResponse, setting ReturnValue to "true" or "false" and
 * adding ErrorResponse entries.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Linq;
using System.Reflection;

using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Proxies;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Common.Logging;

using FensaFen.Persistence;

using Microsoft.Practices.Unity;

using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;

using System.Transactions;

namespace CYRETIX.Sequoia.Api.Services.Requests.Quanebex
{
    internal class AddQuanebexHouseRecordRequest : ProcessServiceRequestTemplate<quanebexInventoryExtend>
    {
        /// <summary>
        /// One logger shared by every instance, tagged with this class's type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        protected override string XsdFileName { get { return "QuanebexInventoryExtend.xsd"; } }

        public AddQuanebexHouseRecordRequest(IUnityContainer container) : base(container)
        {
        }

        /// <summary>
        /// Turns the raw request body into the typed object that ProcessRequestWithMappedObject
        /// receives.
        /// </summary>
        protected override quanebexInventoryExtend MapRequestToEntity(string requestContent)
        {
            return requestContent.DeserializeFromXml<quanebexInventoryExtend>();
        }

        protected override void ProcessRequestWithMappedObject(quanebexInventoryExtend mappedObject, SequoiaApiResponse response)
        {
            var proxyFacade = Container.Resolve<IQuanebexProxy>();
            Logger.Debug(x => x.Message("Looking for consignment with [{0}]", mappedObject.ToDebugString()));
            // The consignment is matched on airwaybill prefix and master, shed code and shed
            // location, with the two middle arguments left null.
            var parentInventoryRecord = proxyFacade.GetQuanebexInventoryConsignment(mappedObject.airwaybillPrefix,
                                                                                mappedObject.airwaybillMaster, null, null,
                                                                                mappedObject.shedCode,
                                                                                mappedObject.shedLocation);
            // With no match, nothing is read or saved further; the response gets one error and
            // "false".
            if(parentInventoryRecord == null)
            {
                Logger.Debug(x => x.Message("Unable to find matching consignment from [{0}]", mappedObject.ToDebugString()));
                response.Errors.Add(new ErrorResponse(Resources.NoMatchingRecordErrorMessage));
                response.ReturnValue = "false";
                return;
            }

            // This credential carries the caller's UserId and is passed to the save in either
            // path.
            var credential = Container.Resolve<IDomainEntitiesProvider>().CreateSequoiaEntity<ICredential>();
            credential.UserId = UserId;

            // The category id is compared with four fixed Guids, two per path. Any other value
            // falls through to the final else and is rejected without a save.
            if (parentInventoryRecord.ConsignmentCategoryId == new Guid("4EF6BF7B-8246-4560-9F53-9B3800887CC8") ||
                parentInventoryRecord.ConsignmentCategoryId == new Guid("3A01A94B-8DE4-4A44-808F-9B53009003AD"))
            {
                UpdateBasicRecord(mappedObject, response, credential, parentInventoryRecord, proxyFacade);
            }
            else if (parentInventoryRecord.ConsignmentCategoryId == new Guid("D1AD223E-35A1-4776-9F3C-9B38008893FB") ||
                     parentInventoryRecord.ConsignmentCategoryId == new Guid("C1F6E00C-A636-4315-B4D2-9B5300901742"))
            {
                UpdateConsolidationRecord(mappedObject, response, credential, parentInventoryRecord, proxyFacade);
            }
            else
            {
                // The format arguments go in the order shed code, shed location, airwaybill
                // prefix, airwaybill master.
                response.Errors.Add(new ErrorResponse(string.Format(Resources.QuanebexInventoryNotValidAsConsolidationErrorMessage, mappedObject.shedCode, mappedObject.shedLocation, mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster)));
                response.ReturnValue = "false";
            }
        }

        private void UpdateBasicRecord(quanebexInventoryExtend mappedObject, SequoiaApiResponse response, ICredential credential, IQuanebexInventory parentInventoryRecord, IQuanebexProxy proxyFacade)
        {
            try
            {
                // Conversion, refetch and save share one ReadCommitted scope. If ts.Complete is
                // not reached, the conversion is rolled back along with the save.
                using (var ts = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted }))
                {
                    Logger.Debug(x => x.Message("Converting basic record to a consolidation"));
                    proxyFacade.ConvertToConsolidation(parentInventoryRecord);
                    Logger.Debug("Refetching record...");
                    // The record is reloaded by Id so the mapping works on the consignment as
                    // stored after conversion, not on the object fetched before it.
                    var basicConsignment = proxyFacade.GetQuanebexInventoryConsignment(parentInventoryRecord.Id);
                    var mapper = Container.Resolve<MapXmlToQuanebexConsignment>();
                    IList<string> propertyCollection;
                    // The mapper writes the house data onto basicConsignment and returns a list of
                    // property errors. Each entry becomes its own ErrorResponse.
                    mapper.MapAddHouseRequestToDomainObject(basicConsignment, mappedObject, out propertyCollection);
                    foreach (string propertyError in propertyCollection)
                    {
                        response.Errors.Add(new ErrorResponse(propertyError));
                    }
                    if (propertyCollection.Any())
                    {
                        response.ReturnValue = "false";
                        // Returning here disposes the scope without Complete, so the conversion is
                        // undone. The "true" assignment after the using block is skipped, leaving
                        // "false".
                        return;
                    }
                    proxyFacade.UpdateQuanebexInventoryConsignment(basicConsignment, credential);
                    ts.Complete();
                }

                // Reached only after the scope completed, that is, after conversion and save both
                // succeeded.
                response.ReturnValue = "true";
            }
            catch (QuanebexFailedSaveException ex)
            {
                Logger.Error(x => x.Message("Unable to save consignment [{0}][{1}] [{2}]-[{3}]]", mappedObject.shedCode, mappedObject.shedLocation, mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster).Exception(ex));
                Logger.Debug("Start Failed Save Errors");
                foreach (string message in ex.ErrorMessages)
                {
                    Logger.Debug(x => x.Message(message));
                    response.Errors.Add(new ErrorResponse(message));
                }
                Logger.Debug(x => x.Message("Finished save errors"));
                response.ReturnValue = "false";
                // The rethrow is not caught by the sibling Exception clause below. The caller gets
                // the exception, and the response already holds each save error message.
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception is logged with the consignment keys and swallowed. The
                // caller gets only a generic message and "false".
                Logger.Error(x => x.Message("Unable to save consignment [{0}][{1}] [{2}]-[{3}]]", mappedObject.shedCode, mappedObject.shedLocation, mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster).Exception(ex));
                response.Errors.Add(new ErrorResponse("Unexpected error occurred. See log for details"));
                response.ReturnValue = "false";
            }
        }

        private void UpdateConsolidationRecord(quanebexInventoryExtend mappedObject, SequoiaApiResponse response, ICredential credential, IQuanebexInventory parentInventoryRecord, IQuanebexProxy proxyFacade)
        {
            // Here the mapping runs before any transaction and writes straight onto the record
            // fetched by ProcessRequestWithMappedObject; no conversion or refetch is done.
            var mapper = Container.Resolve<MapXmlToQuanebexConsignment>();
            IList<string> properyCollection;
            mapper.MapAddHouseRequestToDomainObject(parentInventoryRecord, mappedObject, out properyCollection);
            foreach (string propertyError in properyCollection)
            {
                response.Errors.Add(new ErrorResponse(propertyError));
            }
            if (properyCollection.Any())
            {
                response.ReturnValue = "false";
                // On any property error, the method returns before a transaction is opened, so
                // nothing is saved.
                return;
            }
            try
            {
                using (var ts = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted }))
                {
                    proxyFacade.UpdateQuanebexInventoryConsignment(parentInventoryRecord, credential);
                    // This is set before Complete. If the update or Complete throws, one of the
                    // catch clauses below overwrites it with "false".
                    response.ReturnValue = "true";
                    ts.Complete();
                }
            }
            catch (QuanebexFailedSaveException ex)
            {
                Logger.Error(x => x.Message("Unable to save consignment [{0}][{1}] [{2}]-[{3}]]", mappedObject.shedCode, mappedObject.shedLocation, mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster).Exception(ex));
                Logger.Debug("Start Failed Save Errors");
                foreach (string message in ex.ErrorMessages)
                {
                    Logger.Debug(x => x.Message(message));
                    response.Errors.Add(new ErrorResponse(message));
                }
                Logger.Debug(x => x.Message("Finished save errors"));
                response.ReturnValue = "false";
                // As in the basic path, save errors are copied onto the response and the exception
                // is then passed on to the caller.
                throw;
            }
            catch (Exception ex)
            {
                // Unexpected failures are logged and absorbed. The response carries only the
                // generic error text and "false".
                Logger.Error(x => x.Message("Unable to save consignment [{0}][{1}] [{2}]-[{3}]]", mappedObject.shedCode, mappedObject.shedLocation, mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster).Exception(ex));
                response.Errors.Add(new ErrorResponse("Unexpected error occurred. See log for details"));
                response.ReturnValue = "false";
            }
        }
    }
}
