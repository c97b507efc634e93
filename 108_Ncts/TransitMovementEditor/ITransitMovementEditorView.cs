/*
 * Declares the transit movement editor window. It shares the host window's caption, validation,
 * bindings, account presenters, consignment list and list builder members. Instead of detail
 * controls and tasks, it sets movement type icons and a fallback state flag.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementEditor
{
    public interface ITransitMovementEditorView : ISequoiaView, IBaseAsynchronousDataView,
        INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider,
        INctsEditorPresenterView<NctsMovement>
    {
        void SetPresenter(ITransitMovementEditorPresenter presenter);
        void SetFormCaption(string formCaption);
        bool Validate();
        void SetupBindings(BindingSource bindingSource);
        void ConfigureAccountPresenters(IUnityContainer unityContainer,
                                        IPersistenceController persistenceController, NctsMovement recordToEdit);
        void SetConsignmentList(Control viewToDisplay);
        void ApplyListBuilder(IListBuilder listBuilder);
        /// <summary>
        /// The icons follow the NctsMovementType passed in, taken from the domain enum namespace.
        /// </summary>
        void SetMovementTypeIcons(NctsMovementType movementType);
		void SetFallbackState(bool fallbackState);
    }
}
