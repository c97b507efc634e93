/*
 * Routes modification events from one bound declaration to the handlers registered for its
 * declaration type. Bind stores the declaration and the persistence controller, resolves a handler
 * provider from Unity under the declaration type name, and subscribes to BusinessObjectModified.
 * Unbind detaches the subscription and clears the stored state. On each event, every handler whose
 * PropertyName equals the changed property is called with the declaration, the object that
 * actually changed, and the persistence controller.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using Microsoft.Practices.ObjectBuilder2;
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
    public class DeclarationPropertyChangedController : IDeclarationPropertyChangedController
    {
        private readonly IUnityContainer m_UnityContainer;
        private IValidatableBusinessObject m_Declaration;
        private IPersistenceController m_PersistenceController;
        private IDeclarationPropertyChangedHandlerProvider m_HandlerProvider;
        private IEnumerable<IDeclarationPropertyChangedHandler> m_Handlers;
        public DeclarationPropertyChangedController(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }
        public void Bind(IValidatableBusinessObject businessObjectToBindTo, string declarationType, IPersistenceController persistenceController)
        {
            m_Declaration = businessObjectToBindTo;
            m_PersistenceController = persistenceController;
            // A null provider means this declaration type has no handlers. Bind then returns
            // without subscribing, although the declaration and persistence controller are already
            // stored.
            m_HandlerProvider = m_UnityContainer.SafeResolve<IDeclarationPropertyChangedHandlerProvider>(declarationType);
            if (null == m_HandlerProvider)
                return;
            // The sequence is kept unenumerated; with the iterator providers, the handlers are
            // resolved again from the container on every event.
            m_Handlers = m_HandlerProvider.GetHandlers();
            // Removing before adding means a repeated Bind on the same object does not subscribe
            // twice and run every handler twice.
            m_Declaration.BusinessObjectModified -= OnDeclarationBusinessObjectModified;
            m_Declaration.BusinessObjectModified += OnDeclarationBusinessObjectModified;
        }
        public void Unbind()
        {
            if (null != m_Declaration)
            {
                m_Declaration.BusinessObjectModified -= OnDeclarationBusinessObjectModified;
                m_Declaration = null;
            }
            if (null != m_Handlers) m_Handlers = null;
            if (null != m_PersistenceController) m_PersistenceController = null;
        }
        private void OnDeclarationBusinessObjectModified(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChanged)
        {
            // Matching uses the property name only and ignores HandledObjectType. Each handler
            // must therefore check the type of the changed object itself.
            var handlers = m_Handlers.Where(x => x.PropertyName == propertyChanged.PropertyName);
            // The event arguments must be BusinessObjectModifiedEventArgs, because RealSender
            // supplies the nested object that changed, such as a DeclarationItem, rather than the
            // declaration.
            handlers.ForEach(x => x.OnPropertyChanged(m_Declaration as Declaration, ((BusinessObjectModifiedEventArgs)propertyChanged).RealSender, m_PersistenceController));
        }
    }
}
