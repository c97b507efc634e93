/*
 * Amends an existing inventory consignment from a request's XML. The class supplies the base
 * template with the schema file name and a deserializer. The template then hands the mapped object
 * and the response to ProcessRequestWithMappedObject. That method loads the stored consignment,
 * copies the request onto it and saves it as the request's user, setting ReturnValue to "True" or
 * "False".
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Proxies;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Quanebex
{
    /// <summary>
    /// Written for the build from its callers (SequoiaApiServiceBase.UpdateQuanebexConsignment and
    /// UpdateQuanebexPreArrivalConsignment) and its siblings (CreateQuanebexRecordRequest): amends an existing QUANEBEX
    /// record with the consignment details of a QuanebexInventoryAmend message.
    /// </summary>
    internal class UpdateQuanebexRecordRequest : ProcessServiceRequestTemplate<quanebexInventoryConsignment>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        protected override string XsdFileName { get { return "QuanebexInventoryAmend.xsd"; } }

        public UpdateQuanebexRecordRequest(IUnityContainer container) : base(container)
        {
        }

        protected override quanebexInventoryConsignment MapRequestToEntity(string requestContent)
        {
            return requestContent.DeserializeFromXml<quanebexInventoryConsignment>();
        }

        protected override void ProcessRequestWithMappedObject(quanebexInventoryConsignment mappedObject, SequoiaApiResponse response)
        {
            var proxyService = Container.Resolve<IQuanebexProxy>();

            // Looks up the stored consignment by the request's airwaybill and shed fields. A null
            // result means there is nothing to amend, and this request never creates one.
            var existingConsignment = proxyService.GetQuanebexInventoryConsignment(mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster,
                mappedObject.airwaybillHouse, mappedObject.airwaybillSplitReference, mappedObject.shedCode, mappedObject.shedLocation);

            if (existingConsignment == null)
            {
                Logger.Debug(x => x.Message("Record does not exist, returning an error"));

                // Only the shed code, shed location, airwaybill prefix and master are named. For
                // example, "ABC", "1", "125" and "12345678" give "QuanebexInventory ABC1
                // 125-12345678 does not exist".
                response.Errors.Add(new ErrorResponse(string.Format("QuanebexInventory {0}{1} {2}-{3} does not exist", mappedObject.shedCode,
                    mappedObject.shedLocation, mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster)));
                response.ReturnValue = "False";

                return;
            }

            IList<string> validationErrors;
            // Copies the request onto the loaded consignment, which is the object saved below. Any
            // mapping error stops the update before anything is saved.
            Container.Resolve<MapXmlToQuanebexConsignment>().MapQuanebexInventoryConsignmentToQuanebexInventoryRecord(existingConsignment, mappedObject, out validationErrors);

            if (validationErrors.Any())
            {
                foreach (var validationError in validationErrors)
                {
                    response.Errors.Add(new ErrorResponse(validationError));
                }

                response.ReturnValue = "False";

                return;
            }

            try
            {
                var credential = Container.Resolve<IDomainEntitiesProvider>().CreateSequoiaEntity<ICredential>();
                // UserId comes from the base template, and the save runs under that user's
                // credential.
                credential.UserId = UserId;

                proxyService.UpdateQuanebexInventoryConsignment(existingConsignment, credential);

                response.ReturnValue = "True";
            }
            catch (QuanebexValidationException ex)
            {
                foreach (var errorMessage in ex.ErrorMessages)
                {
                    response.Errors.Add(new ErrorResponse(errorMessage));
                }

                response.ReturnValue = "False";
            }
        }
    }
}
