/*
 * Common contract for movement editor pages. Each page exposes Order, Title, Icon, a dirty flag
 * and its view as an untyped object, is set up with the movement view object, and has a close
 * hook.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    using System.Drawing;
    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Interface.Views;

    public interface ICtcMovementEditorPagePresenter : IBaseAsynchronousDataViewPresenter
    {
        int Order { get; }

        string Title { get; }

        Image Icon { get; }

        bool IsDirty { get; }

        object View { get; }

        void SetupPage(CtcMovementViewObject ctcMovementViewObject);

        void HostClosed();
    }
}
