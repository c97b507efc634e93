/*
 * Tells the job-opening infrastructure which linked objects it handles, only entity identifiers
 * whose EntityType is "ICdsDeclaration", and supplies a CdsDeclarationJobOpener for them, resolved
 * from the Unity container on each request.
 */
using CYRETIX.Sequoia.Client.Interface.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
    internal class CdsDeclarationOpenJobProvider : IOpenJobProvider
    {
        private readonly IUnityContainer m_UnityContainer;

        public CdsDeclarationOpenJobProvider(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public bool CanOpenJob(object linkedObject)
        {
            var identifier = linkedObject as IEntityIdentifier;

            if (identifier != null)
            {
                if (identifier.EntityType == "ICdsDeclaration")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The linked object is not inspected here; the opener repeats the type check itself in
        /// OpenJob.
        /// </summary>
        public IJobOpener GetJobOpener(object linkedObject)
        {
            return m_UnityContainer.Resolve<CdsDeclarationJobOpener>();

        }
    }
}
