/*
 * Pairs declarations with DeclarationJobOpener: CanOpenJob accepts only Declaration instances, and
 * GetJobOpener ignores its argument and resolves the opener from the Unity container with its
 * dependencies filled in.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Job;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
  internal class DeclarationOpenJobProvider : IOpenJobProvider
  {
    readonly IUnityContainer m_UnityContainer;

    public DeclarationOpenJobProvider(IUnityContainer unityContainer)
    {
      m_UnityContainer = unityContainer;
    }

    public bool CanOpenJob(object linkedObject)
    {
      return linkedObject is Declaration;
    }

    public IJobOpener GetJobOpener(object linkedObject)
    {
      return m_UnityContainer.Resolve<DeclarationJobOpener>();
    }
  }
}
