/*
 * Unity lifetime manager that adds nothing to container-controlled lifetime, so the container
 * keeps one instance.
 */
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Toolbox.Api
{
    public class SingletonInstance : ContainerControlledLifetimeManager
    {
    }
}
