/*
 * Routes safety and security view objects, not declarations themselves, to
 * SafetyAndSecurityDeclarationJobOpener. CanOpenJob is an interface type test, and GetJobOpener
 * ignores its argument and resolves the opener, with its services, from the Unity container.
 */
using CYRETIX.Sequoia.Client.Interface.Job;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
  public class SafteyAndSecurityDeclarationOpenJobProvider : IOpenJobProvider
  {
    private readonly IUnityContainer m_UnityContainer;

    public SafteyAndSecurityDeclarationOpenJobProvider(IUnityContainer unityContainer)
    {
      m_UnityContainer = unityContainer;
    }

    public bool CanOpenJob(object linkedObject)
    {
      return linkedObject is IIdentifierSafetyAndSecurityViewObject;
    }

    public IJobOpener GetJobOpener(object linkedObject)
    {
      return m_UnityContainer.Resolve<SafetyAndSecurityDeclarationJobOpener>();
    }
  }
}
