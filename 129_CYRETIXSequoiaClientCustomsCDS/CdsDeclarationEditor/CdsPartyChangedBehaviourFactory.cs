/*
 * Resolves the party-changed behaviours registered in the Unity container and returns them as a
 * list for callers to run.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class CdsPartyChangedBehaviourFactory : ICdsPartyChangedBehaviourFactory
    {
        private readonly IUnityContainer m_UnityContainer;
     
        public CdsPartyChangedBehaviourFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IList<ICdsPartyChangedBehaviour> GetPartyChangedBehaviours()
        {
            // Unity's ResolveAll returns only named registrations, and each call resolves them
            // again according to their lifetime managers.
            return m_UnityContainer.ResolveAll<ICdsPartyChangedBehaviour>().ToList();
        }
    }
}
