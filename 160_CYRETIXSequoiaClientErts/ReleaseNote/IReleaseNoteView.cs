/*
 * Declares the release note view, an ISequoiaView, and the two modes it can be put in. The
 * presenter hands the view a binding source, a control to host as the inventory release list and a
 * description, and can ask the view to validate.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNote
{
    public enum ReleaseNoteViewMode
    {
        ReadOnly,
        ReadWrite
    }

    public interface IReleaseNoteView : ISequoiaView
    {
        IReleaseNotePresenter Presenter { get; set; }
        void SetBindingSource(BindingSource bindingSource);
        void SetInventoryReleaselist(Control controlToDisplay);
        /// <summary>
        /// Switches the view between the two ReleaseNoteViewMode values declared above.
        /// </summary>
        void SetViewMode(ReleaseNoteViewMode viewMode);
        void SetInventoryReleaseDescription(string description);
        bool Validate();
    }
}
