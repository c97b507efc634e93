/*
 * Holds the create logic that the pre-arrival and post-arrival requests share. The request XML is
 * deserialized into a quanebexInventory, using QuanebexInventory.xsd as the schema name. Each
 * subclass runs its flight-date check and then calls DoProcessRequestWithMappedObject. That method
 * looks for an existing consignment and stops if it finds one. It then maps the request onto a new
 * domain entity and stops if mapping reports errors. Finally it creates the record through the
 * proxy. Each handled failure adds errors and sets ReturnValue to "False". Only a completed create
 * sets "True".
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
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Quanebex
{
    internal abstract class CreateQuanebexRecordRequest : ProcessServiceRequestTemplate<quanebexInventory>
    {
        /// <summary>
        /// In a static initializer GetCurrentMethod is this type's static constructor, so
        /// subclasses log under the base type.
        /// </summary>
        protected static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        protected override string XsdFileName { get { return "QuanebexInventory.xsd"; } }

        protected CreateQuanebexRecordRequest(IUnityContainer container) : base(container)
        {
        }

        protected override quanebexInventory MapRequestToEntity(string requestContent)
        {
            return requestContent.DeserializeFromXml<quanebexInventory>();
        }

        protected void DoProcessRequestWithMappedObject(quanebexInventory mappedObject, SequoiaApiResponse response)
        {
            var proxyService = Container.Resolve<IQuanebexProxy>();

            Logger.Debug(x => x.Message("Checking for existing record {0}{1} {2}-{3}", mappedObject.shedCode,
                mappedObject.shedLocation, mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster));

            // The lookup uses the airwaybill prefix and master plus the shed code and location,
            // with null for the third and fourth arguments.
            var existingConsignment = proxyService.GetQuanebexInventoryConsignment(mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster,
                                                                                    null, null, mappedObject.shedCode, mappedObject.shedLocation);

            // Any non-null match counts as a duplicate, so the create is refused before any
            // mapping happens.
            if (existingConsignment != null)
            {
                Logger.Debug(x  => x.Message("Record already exists, returning an error"));
                
                response.Errors.Add(new ErrorResponse(string.Format("QuanebexInventory {0}{1} {2}-{3} already exists", mappedObject.shedCode,
                    mappedObject.shedLocation, mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster)));
                response.ReturnValue = "False";

                return;
            }

            var entitiesFactory = Container.Resolve<IDomainEntitiesProvider>();
            var quanebex = entitiesFactory.CreateSequoiaEntity<IQuanebexInventory>();

            var mapper = Container.Resolve<MapXmlToQuanebexConsignment>();

            IList<string> validationErrors;
            // The mapper fills quanebex in place and reports problems through validationErrors.
            // Any entry aborts the request, and each entry becomes its own ErrorResponse.
            mapper.MapCreateRequestToDomainObject(mappedObject, quanebex, out validationErrors);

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
                var credential = entitiesFactory.CreateSequoiaEntity<ICredential>();
                // The credential carries the calling UserId into the create call.
                credential.UserId = UserId;

                proxyService.CreateQuanebexInventoryConsignment(quanebex, credential);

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
