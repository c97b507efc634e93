/*
 * Declares what a C21 declaration presenter offers its view and host. It covers binding-source
 * setup, the commands the view can invoke and the calls that create, copy or open a declaration.
 * It also has hooks for the host form being shown, closing and closed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.C21Editor
{
    public interface IC21DeclarationPresenter
    {
        void SetBindingSource(BindingSource bindingSource);

        /// <summary>
        /// The view and presenter refer to each other: this property and
        /// IC21DeclarationView.Presenter are both settable, so either side can be wired up first.
        /// </summary>
        IC21DeclarationView View { get; set; }

        ICommand LookupGoodsLocationCommand { get; }
        ICommand LookupGoodsLocationShedCommand { get; }
        ICommand OpenDeclarationEdiMessageViewerCommand { get; }
        /// <summary>
        /// Unlike the lookup, EDI-viewer and alerts commands, these command properties have
        /// setters, so code outside the presenter can replace them.
        /// </summary>
        ICommand PrintCommand { get; set; }
        ICommand FecCommand { get; set; }
        ICommand ChiefErrorsCommand { get; set; }
        ICommand UnlockDeclarationCommand { get; set; }
        ICommand CopyDeclarationCommand { get; set; }
        ICommand DeleteCommand { get; set; }
        ICommand SendCommand { get; set; }
        ICommand SaveCommand { get; set; }
        ICommand ShowAlertsCommand { get; }

        void HostClosed();
        void UpdateViewMode();
        /// <summary>
        /// Takes the declaration type code plus any objects to build the new declaration from, and
        /// returns a summary rather than the Declaration itself.
        /// </summary>
        BusinessObjectSummary NewDeclaration(string declarationType, IEnumerable<object> objectsToCreateFrom);
        /// <summary>
        /// cancel is passed by reference, so an implementation can set it to true to keep the host
        /// from closing.
        /// </summary>
        void HostClosing(ref bool cancel);
        bool OpenDeclaration(Declaration declaration);
        BusinessObjectSummary CreateFromDeclaration(Declaration declarationToCopy);
        void FormShown();
    }
}
