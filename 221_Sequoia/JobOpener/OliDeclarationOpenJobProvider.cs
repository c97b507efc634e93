/*
 * Routes offline import list items to an OliDeclarationJobOpener: CanOpenJob tests the type, and
 * GetJobOpener has the Unity container build the opener.
 */
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Interface.Job;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
    internal class OliDeclarationOpenJobProvider : IOpenJobProvider
    {
        #region Implementation of IOpenJobProvider

        private readonly IUnityContainer m_UnityContainer;

        public OliDeclarationOpenJobProvider(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public bool CanOpenJob(object linkedObject)
        {
            // True for any IOfflineImportListItem implementation; null and other objects are left
            // for other providers.
            return linkedObject is IOfflineImportListItem;
        }

        public IJobOpener GetJobOpener(object linkedObject)
        {
            return m_UnityContainer.Resolve<OliDeclarationJobOpener>();
        }

        #endregion
    }
}
