/*
 * Declares the presenter and view contracts for the house item page of the unloading remarks
 * editor. The two sides refer to each other: the presenter exposes its view, and the view is
 * handed the presenter through SetPresenter. Most view setters come in pairs, one taking an
 * expected and one an actual list control for the same kind of data.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;


namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts
{
    public interface ICtcUnloadingRemarksHouseItemPresenter
    {
        ICtcUnloadingRemarksHouseItemView View { get; }
        /// <summary>
        /// Takes the shared view object and the initial read-only flag, and pairs with TearDown.
        /// </summary>
        void SetupPresenter(CtcUnloadingRemarksViewObject viewObject, bool isControlReadOnly);
        void TearDown();
        void ToggleControlsReadOnly(bool isControlRedOnly);
        ICommand AddHouseItemCommand { get; }
        ICommand RemoveHouseItemCommand { get; }
    }

    public interface ICtcUnloadingRemarksHouseItemView
    {
        void SetPresenter(ICtcUnloadingRemarksHouseItemPresenter presenter);
        void SetBindingSource(CtcUnloadingRemarksViewObject viewObject);

        /// <summary>
        /// Both summary grids are passed as object, while the detail lists below are typed as
        /// IExpandableListControllerView.
        /// </summary>
        void SetHouseSummaryGridControl(object control);
        void SetHouseItemSummaryGridControl(object control);

        void SetExpectedDepartureTransportMeansGrid(IExpandableListControllerView departureTransportMeans);
        void SetActualDepartureTransportMeansGrid(IExpandableListControllerView departureTransportMeans);

        void SetExpectedSupportingDocumentsGrid(IExpandableListControllerView supportingDocuments);
        void SetActualSupportingDocumentsGrid(IExpandableListControllerView supportingDocuments);

        void SetExpectedTransportDocumentsGrid(IExpandableListControllerView transportDocuments);
        void SetActualTransportDocumentsGrid(IExpandableListControllerView transportDocuments);

        void SetExpectedAdditionalReferencesGrid(IExpandableListControllerView additionalReferences);
        void SetActualAdditionalReferencesGrid(IExpandableListControllerView additionalReferences);

        void SetExpectedItemPackagesGrid(IExpandableListControllerView itemPackages);
        void SetActualItemPackagesGrid(IExpandableListControllerView itemPackages);

        void SetExpectedItemSupportingDocumentsGrid(IExpandableListControllerView itemSupportingDocuments);
        void SetActualItemSupportingDocumentsGrid(IExpandableListControllerView itemSupportingDocuments);

        void SetExpectedItemTransportDocumentsGrid(IExpandableListControllerView itemTransportDocuments);
        void SetActualItemTransportDocumentsGrid(IExpandableListControllerView itemTransportDocuments);

        void SetExpectedItemAdditionalReferencesGrid(IExpandableListControllerView itemAdditionalReferences);
        void SetActualItemAdditionalReferencesGrid(IExpandableListControllerView itemAdditionalReferences);

        /// <summary>
        /// Takes the per-element control conditions, whose type comes from the declaration editor
        /// contracts.
        /// </summary>
        void SetControlConditions(System.Collections.Generic.IList<IDataElementViewControlCondition> dataElemensControlConditions);
        /// <summary>
        /// Actual controls can be made read-only or editable through a flag, while expected
        /// controls have only a one-way call that makes them read-only.
        /// </summary>
        void ToggleActualControlsReadOnly(bool isReadOnly);
        void SetExpectedControlsToReadOnly();
        /// <summary>
        /// Shows or hides the actual controls without changing their read-only state through this
        /// call.
        /// </summary>
        void ToggleActualControlsVisibility(bool visible);

        /// <summary>
        /// Returns a single pass or fail flag rather than a list of results.
        /// </summary>
        bool Validate();
        void HostClosed();
    }
}
