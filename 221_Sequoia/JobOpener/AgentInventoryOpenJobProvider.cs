/*
 * Matches agent inventory objects to AgentInventoryJobOpener: CanOpenJob is a plain type test, and
 * GetJobOpener ignores its argument and asks the Unity container for the opener, which fills in
 * its constructor dependencies.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Job;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
  internal class AgentInventoryOpenJobProvider : IOpenJobProvider
  {
    private readonly IUnityContainer m_UnityContainer;

    public AgentInventoryOpenJobProvider(IUnityContainer unityContainer)
    {
      m_UnityContainer = unityContainer;
    }

    public bool CanOpenJob(object linkedObject)
    {
      return linkedObject is AgentInventory;
    }

    public IJobOpener GetJobOpener(object linkedObject)
    {
      return m_UnityContainer.Resolve<AgentInventoryJobOpener>();
    }
  }
}
