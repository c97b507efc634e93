namespace CYRETIX.Sequoia.Common.EnterpriseLibrary {
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Gives the injection container that the program's configuration (its unity section) describes.
    /// </summary>
    public interface IUnityContainerFactory {
        IUnityContainer GetContainer();
        IUnityContainer GetContainer(string containerName);
    }
}
