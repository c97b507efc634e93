// Written for the build: the mapping step that the save and send request templates call (DoSave and DoSend hand each
// validated request to DoMapping), which no piece of the two partial classes holds: the XML is mapped by the
// IMapXmlToBusinessObject registered in the container under the request's mapping class name (UnityContainerProvider),
// and each mapping error goes back in the response.
using System.Collections.Generic;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal abstract partial class SaveObjectFromXmlBase<TBusinessObject>
        where TBusinessObject : CYRETIXBusinessObject
    {
        private TBusinessObject DoMapping(string request, string mappingClass, SequoiaApiResponse response, IPersistenceController persistenceController)
        {
            return XmlRequestMapping.Map<TBusinessObject>(InjectionContainer, request, mappingClass, persistenceController,
                (header, caption, message) => GenerateSingleErrorResponse(response, header, caption, message));
        }
    }

    internal abstract partial class SendObjectFromXmlBase<TBusinessObject>
        where TBusinessObject : CYRETIXBusinessObject
    {
        private TBusinessObject DoMapping(string request, string mappingClass, SequoiaApiResponse response, IPersistenceController persistenceController)
        {
            return XmlRequestMapping.Map<TBusinessObject>(InjectionContainer, request, mappingClass, persistenceController,
                (header, caption, message) => GenerateSingleErrorResponse(response, header, caption, message));
        }
    }

    internal static class XmlRequestMapping
    {
        internal static TBusinessObject Map<TBusinessObject>(IUnityContainer container, string request, string mappingClass,
            IPersistenceController persistenceController, System.Action<string, string, string> addError)
            where TBusinessObject : CYRETIXBusinessObject
        {
            var errors = new List<string>();
            var businessObject = container.Resolve<IMapXmlToBusinessObject>(mappingClass)
                .MapXmlToBusinessObject(request, persistenceController.PersistenceManager, container, errors) as TBusinessObject;

            foreach (var error in errors)
            {
                addError(Properties.Resources.MappingErrorTitle, Properties.Resources.XmlMappingErrorsOccuredMessage, error);
            }

            return errors.Count > 0 ? null : businessObject;
        }
    }
}
