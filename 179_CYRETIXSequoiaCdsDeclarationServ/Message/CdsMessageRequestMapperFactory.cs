/*
 * Resolves a message-request mapper from the Unity container, using the message type as the
 * registration name.
 */
using System;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CdsDeclarationService.Message
{
    public class CdsMessageRequestMapperFactory : ICdsMessageRequestMapperFactory
    {
        private readonly IUnityContainer m_Container;
        
        public CdsMessageRequestMapperFactory(IUnityContainer container)
        {
            m_Container = container;
        }

        public ICdsMessageRequestMapper GetMapper(string messageType)
        {
            // The type is upper-cased first, so "cusdec" and "CUSDEC" resolve to the same
            // registration; a null messageType throws here.
            return m_Container.Resolve<ICdsMessageRequestMapper>(messageType.ToUpper());
        }
    }
}
