/*
 * Serves as the IAddAccountToCrm entry point by resolving an IAddAccountToCrmPresenter from the
 * injected Unity container on each call and passing it the party view object; the presenter's
 * dialog result is returned unchanged.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services;
using CYRETIX.Sequoia.Client.Interface.Crm;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Crm.AddAccountToCrmEditor
{
    public class AddAccountToCrmManager : IAddAccountToCrm
    {
        private readonly IUnityContainer m_UnityContainer;

        public AddAccountToCrmManager(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IPartyViewObject AddAccountToCrm(IPartyViewObject partyViewObject)
        {
            return m_UnityContainer.Resolve<IAddAccountToCrmPresenter>().AddAccountToCrm(partyViewObject);
        }
    }
}
