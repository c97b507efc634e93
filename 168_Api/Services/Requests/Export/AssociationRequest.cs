/*
 * Handles an export association request by plugging three hooks into
 * ProcessServiceRequestTemplate: the schema file name, a mapper that deserializes the XML body
 * into exportAssociation, and a processing step. The processing step sends the declaration UCR,
 * its part and the master UCR to the export proxy under the calling user's credential. It writes
 * the outcome into the supplied response.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common.Logging;
using static CYRETIX.Common.Utilities;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Proxies;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ExportService.DataContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Export
{
    internal class AssociationRequest : ProcessServiceRequestTemplate<exportAssociation>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Schema file name handed to the base template.
        /// </summary>
        protected override string XsdFileName
        {
            get { return "ExportAssociation.xsd"; }
        }


        public AssociationRequest(IUnityContainer container)
            : base(container)
        {
            
        }

        protected override exportAssociation MapRequestToEntity(string requestContent)
        {
            return requestContent.DeserializeFromXml<exportAssociation>();
        }

        protected override void ProcessRequestWithMappedObject(exportAssociation mappedObject, SequoiaApiResponse response)
        {
            // The proxy is resolved before the try block, so a resolution failure is not turned
            // into a response error.
            var exportProxy = Container.Resolve<IExportProxy>();

            Logger.Debug(x => x.Message("Associating {0} to {1}", mappedObject.declarationUcr, mappedObject.masterUcr));
            try
            {
                // The credential carries only the caller's UserId, which comes from the base
                // class.
                ICredential credentials = Container.Resolve<IDomainEntitiesProvider>().CreateSequoiaEntity<ICredential>();
                credentials.UserId = UserId;
                // The proxy result is stored as an invariant-culture string, so the text does not
                // depend on the server's locale.
                response.ReturnValue =
                    exportProxy.SendAssociation(mappedObject.declarationUcr, mappedObject.declarationUcrPart,
                                                mappedObject.masterUcr, credentials).ToString(
                                                    CultureInfo.InvariantCulture);
            }
            catch (AssociationBadgeNotAvailableException exception)
            {
                Logger.Debug(x=>x.Message("Unable to find a badge").Exception(exception));
                response.ReturnValue = false.ToString();
                response.Errors.Add(new ErrorResponse("Unable to find a badge suitable for sending association messages"));
            }
            catch (DucrNotSpecifiedException exception)
            {
                Logger.Debug(x => x.Message("Ducr not passed").Exception(exception));
                response.ReturnValue = false.ToString();
                response.Errors.Add(new ErrorResponse("Ducr was not passed"));
            }
            catch (MucrNotSpecifiedException exception)
            {
                Logger.Debug(x => x.Message("Mucr not passed").Exception(exception));
                response.ReturnValue = false.ToString();
                response.Errors.Add(new ErrorResponse("Master UCR not passed"));
            }
        }
    }
}
