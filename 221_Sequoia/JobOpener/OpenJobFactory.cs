/*
 * Picks a job opener for a linked object from the IOpenJobProvider instances the Unity container
 * resolves, returning the opener of the first provider whose CanOpenJob accepts the object.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Interface.Job;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
    class OpenJobFactory : IOpenJobFactory
    {
        #region Dependency Constructor Method

        public OpenJobFactory(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
        }

        #endregion

        #region Implementation of IOpenJobFactory

        public IJobOpener GetJobOpener(object linkedObject)
        {
            // When several providers accept an object, the first one resolved wins.
            var openJobProvider = UnityContainer.ResolveAll<IOpenJobProvider>().FirstOrDefault(x => x.CanOpenJob(linkedObject));
            
            if (openJobProvider == null)
            {
                // No provider matched, so callers must handle null.
                return null;
            }

            return openJobProvider.GetJobOpener(linkedObject);
        }

        #endregion
        
        #region Properties

        protected IUnityContainer UnityContainer { get; private set; } 

        #endregion
    }
}
