/*
 * Keeps view object populators in a child container of the given Unity container. Registered
 * populators stay out of the parent, yet they can still resolve their own dependencies from it
 * when GetViewObjectPopulators builds them.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators
{
    internal class ViewObjectPopulatorFactory : IViewObjectPopulatorFactory
    {
        private readonly IUnityContainer m_ChildContainer;

        public ViewObjectPopulatorFactory(IUnityContainer unityContainer)
        {
            m_ChildContainer = unityContainer.CreateChildContainer();
        }

        public void RegisterPopulator<TPopulator>(string name) where TPopulator : IViewObjectPopulator
        {
            m_ChildContainer.RegisterType<IViewObjectPopulator, TPopulator>(name);
        }

        public IList<IViewObjectPopulator> GetViewObjectPopulators()
        {
            // ResolveAll returns only named registrations and builds new populator instances on
            // each call.
            return m_ChildContainer.ResolveAll<IViewObjectPopulator>().ToList();
        }
    }
}
