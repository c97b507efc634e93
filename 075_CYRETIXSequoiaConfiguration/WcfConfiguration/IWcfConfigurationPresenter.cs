/*
 * Contract for a hosted WCF-settings presenter, extending IMmcHostedPresenter with its user
 * control, a WcfConfigurationManager and a WinForms BindingSource.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.Configuration.WcfConfiguration
{
    public interface IWcfConfigurationPresenter : IMmcHostedPresenter
    {
        IWcfConfigurationUserControl WcfConfigurationUserControl { get; }

        WcfConfigurationManager WcfConfigurationManager { get; }

        BindingSource BindingSource { get;}
    }
}
