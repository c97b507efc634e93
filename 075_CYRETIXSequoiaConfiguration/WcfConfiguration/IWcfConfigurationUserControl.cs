using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.WcfConfiguration
{
    /// <summary>
    /// The view of a WcfConfigurationPresenter.
    /// </summary>
    public interface IWcfConfigurationUserControl : IPropertiesUserControl
    {
    }
}
