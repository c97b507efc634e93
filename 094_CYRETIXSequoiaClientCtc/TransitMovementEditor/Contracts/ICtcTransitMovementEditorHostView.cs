/*
 * View contract for the transit movement editor host window. It takes its presenter, binds a
 * CtcMovementViewObject, and receives the page presenters plus five party or place controls as
 * untyped objects. It also exposes Validate and separate toggles for individual controls and
 * labels.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    using System.Collections.Generic;
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    public interface ICtcTransitMovementEditorHostView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView
    {
        void SetPresenter(ICtcTransitMovementEditorHostPresenter hostPresenter);

        void SetBindingSource(CtcMovementViewObject viewObject);

        /// <summary>
        /// Receives the page presenters themselves; each one exposes the Order, Title, Icon and
        /// View members from which a page can be built.
        /// </summary>
        void AddMovementPages(IEnumerable<ICtcMovementEditorPagePresenter> movementPages);

        /// <summary>
        /// The customer, consignor, consignee, loading and unloading controls all arrive as object,
        /// so the view must know how to host whatever control is passed.
        /// </summary>
        void SetCustomerControl(object control);

        void SetConsignorControl(object control);

        void SetConsigneeControl(object control);

        void SetPlaceOfLoadingControl(object control);

        void SetPlaceOfUnloadingControl(object control);

        /// <summary>
        /// Returns a bool for the caller to act on.
        /// </summary>
        bool Validate();
        
        void ToggleLrnControlReadOnly(bool toggleControl);
        
        void ToggleAuthorisationNumberControl(bool isControlVisible);

        void ShowFallbackOption();
        
        void ToggleMovementFinalised(bool isVisible);

        void ToggleFallbackCheckbox(bool fallbackState);

        void ToggleFallbackStatusLabel(bool isVisible);
    }
}
