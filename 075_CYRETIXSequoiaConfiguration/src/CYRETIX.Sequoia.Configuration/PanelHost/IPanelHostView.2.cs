using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.Configuration.PanelHost
{
    public interface IPanelHostView : IFormViewControl
    {
        void HostControl(object view);

        void ShowDialog(MessageBoxParameters messageBoxParameters );
    }
}
