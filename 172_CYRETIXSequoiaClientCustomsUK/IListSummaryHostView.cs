/*
 * Declares a view that hosts controls and later shows one of them by its name.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    public interface IListSummaryHostView
    {
        void HostControl(Control control);
        void ShowControl(string controlName);
    }
}
