/*
 * Routes JobHeader objects to a JobHeaderOpener: CanOpenJob tests the type, and GetJobOpener has
 * the Unity container build the opener.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Job;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
    internal class JobHeaderOpenProvider : IOpenJobProvider
    {
        #region Implementation of IOpenJobProvider

        private readonly IUnityContainer m_UnityContainer;

        public JobHeaderOpenProvider(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// True for a JobHeader or a subclass; null and other types are left for other providers.
        /// </summary>
        public bool CanOpenJob(object linkedObject)
        {
            return linkedObject is JobHeader;
        }

        public IJobOpener GetJobOpener(object linkedObject)
        {
            return m_UnityContainer.Resolve<JobHeaderOpener>();
        }

        #endregion
    }
}
