/*
 * Contract for a hosted logging-settings presenter, extending IMmcHostedPresenter with its user
 * control, the logging configuration manager and a WinForms BindingSource for data binding.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.Configuration.LoggingConfiguration
{
    public interface ILogConfigurationPresenter : IMmcHostedPresenter
    {
        ILogConfigurationUserControl LogConfigurationUserControl { get;}

        LoggingConfigurationManager LoggingConfigurationManager { get;}

        BindingSource BindingSource { get;}
    }
}
