using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.Properties;

namespace CYRETIX.Sequoia.Configuration.PanelHost
{
    /// <summary>
    /// Interface for PanelHostView
    /// </summary>
    public interface IPanelHostView : IFormViewControl
    {
        /// <summary>
        /// Hosts the control.
        /// </summary>
        /// <param name="view">The view.</param>
        void HostControl(object view);

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="messageBoxParameters">The message box parameters.</param>
        void ShowDialog(MessageBoxParameters messageBoxParameters);
    }
}
