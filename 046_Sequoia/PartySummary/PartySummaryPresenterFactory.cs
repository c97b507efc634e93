/*
 * Builds a party summary presenter by resolving it from the Unity container, then applying the
 * given binding source and read-only flag before returning it.
 */
namespace CYRETIX.Sequoia.Client.Core.PartySummary
{
    using Microsoft.Practices.Unity;
    using CYRETIX.Sequoia.Client.Interface.PartySummary;

    public class PartySummaryPresenterFactory : IPartySummaryPresenterFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public PartySummaryPresenterFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IPartySummaryPresenter CreateCrmPartyPresenter(object bindingSource, bool readOnly)
        {
            // Whether each call yields a new presenter depends on how IPartySummaryPresenter is
            // registered in the container.
            var presenter = m_UnityContainer.Resolve<IPartySummaryPresenter>();
            presenter.SetBindingSource(bindingSource);
            presenter.SetReadOnly(readOnly);
            return presenter;
        }
    }
}
