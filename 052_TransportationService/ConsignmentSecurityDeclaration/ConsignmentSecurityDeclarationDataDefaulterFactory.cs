/*
 * Supplies the consignment security declaration defaulters by resolving every registration of the
 * defaulter interface from the Unity container. A new list is built on each call and is not sorted
 * by Priority here.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration
{
    public class ConsignmentSecurityDeclarationDataDefaulterFactory : IConsignmentSecurityDeclarationDataDefaulterFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public ConsignmentSecurityDeclarationDataDefaulterFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public List<IConsignmentSecurityDeclarationDataDefaulter> GetDefaulters()
        {
            return m_UnityContainer.ResolveAll<IConsignmentSecurityDeclarationDataDefaulter>().ToList();
        }
    }
}
