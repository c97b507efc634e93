/*
 * Declares the presenter and view contracts for the unloading information page of the unloading
 * remarks editor. The presenter exposes its view, two lookup commands and a command for opening
 * the trader account, plus setup, teardown and read-only toggling. The view receives the
 * presenter, the shared view object, and an expected and an actual list control for each of
 * routing countries, transport equipment, departure transport means, supporting documents,
 * transport documents and additional references.
 */
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;


namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts
{
    public interface ICtcUnloadingRemarksUnloadingInformationPresenter
    {
        ICtcUnloadingRemarksUnloadingInformationView View { get; }
        ICommand TraderAtDestinationLookupCommand { get; }
        ICommand CustomsOfficeOfDestinationLookupCommand { get; }
        ICommand OpenTraderAtDestinationAccountCommand { get; }
        /// <summary>
        /// Takes the shared view object and the initial read-only flag, and pairs with TearDown.
        /// </summary>
        void SetupPresenter(CtcUnloadingRemarksViewObject viewObject, bool isReadOnly);
        void TearDown();
        void ToggleControlsReadOnly(bool isControlRedOnly);
    }

    public interface ICtcUnloadingRemarksUnloadingInformationView
    {
        void SetPresenter(ICtcUnloadingRemarksUnloadingInformationPresenter presenter);
        void SetBindingSource(CtcUnloadingRemarksViewObject viewObject);
        void SetExpectedRoutingCountriesGrid(IExpandableListControllerView expectedRoutingCountriesControl);
        void SetExpectedTransportEquipmentGrid(IExpandableListControllerView expectedTransportEquipmentControl);
        void SetExpectedDepartureTransportMeansGrid(IExpandableListControllerView expectedDepartureTransportMeansControl);
        void SetExpectedSupportingDocumentsGrid(IExpandableListControllerView expectedSupportingDocumentsControl);
        void SetExpectedTransportDocumentsGrid(IExpandableListControllerView expectedTransportDocumentsControl);
        void SetExpectedAdditionalReferencesGrid(IExpandableListControllerView expectedTransportDocumentsControl);
        void SetActualRoutingCountriesGrid(IExpandableListControllerView actualRoutingCountriesControl);
        void SetActualTransportEquipmentGrid(IExpandableListControllerView view);
        void SetActualDepartureTransportMeansGrid(IExpandableListControllerView view);
        void SetActualSupportingDocumentsGrid(IExpandableListControllerView actualSupportingDocuentsControl);
        void SetActualTransportDocumentsGrid(IExpandableListControllerView actualTransportDocuentsControl);
        void SetActualAdditionalReferencesGrid(IExpandableListControllerView actualAddionalReferencesControl);
        /// <summary>
        /// Expected controls can only be made read-only, while the actual controls and the
        /// state-of-seals controls each have their own toggle taking the wanted flag.
        /// </summary>
        void SetExpectedControlsToReadOnly();
        void ToggleActualControlsReadOnly(bool isReadOnly);
        void ToggleStateOfSealsReadOnly(bool isReadOnly);
        void HostClosed();
        /// <summary>
        /// Both tab-stop calls take no argument, and the contract offers no call to turn these tab
        /// stops off again.
        /// </summary>
        void EnableTabStopOnUnloadingResult();
        void EnableTabStopOnStateOfSeals();
    }
}
