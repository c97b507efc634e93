/*
 * Declares the release note summary view, which hosts a display control, toggles some buttons'
 * visibility and refreshes its controls.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNoteSummary
{
    public interface IReleaseNoteSummaryView
    {
        IReleaseNoteSummaryPresenter Presenter { get; set; }
        void SetDisplayView(Control control);
        void ToggleUnsupportedButtonVisibility(bool isVisible);
        void RefreshControls();
    }
}
