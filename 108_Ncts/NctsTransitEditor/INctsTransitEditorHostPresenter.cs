/*
 * Declares the host presenter of the Ncts transit editor for an NctsMovement identified by
 * MovementId. Beside save and delete, it has declaration, arrival and unloading remarks commands,
 * each also in an open-existing and a create-new form. It also has consignor and consignee view
 * and change commands, dispatch, destination and transport country lookups, client alerts,
 * guarantee selection and status commands, plus closing hooks and RefetchAndRefresh.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.NctsTransitEditor
{
    public interface INctsTransitEditorHostPresenter : INctsEditorPresenter<NctsMovement>
    {
        Control View { get; }
        ICommand SaveCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand DeclarationCommand { get; }
        ICommand ArrivalCommand { get; }
        ICommand UnloadingRemarksCommand { get; }
        ICommand OpenExistingDeclarationCommand { get; }
        ICommand OpenExistingArrivalCommand { get; }
        ICommand OpenExistingUnloadingRemarksCommand { get; }
        ICommand CreateNewDeclarationCommand { get; }
        ICommand CreateNewArrivalCommand { get; }
        ICommand CreateNewUnloadingRemarksCommand { get; }
        ICommand ViewConsignorCommand { get; }
        ICommand ViewConsigneeCommand { get; }
        ICommand ConsigneeChangedCommand { get; }
        ICommand ConsignorChangedCommand { get; }
        ICommand LookupDispatchCountryCommand { get; }
        ICommand LookupDestinationCountryCommand { get; }
        ICommand LookupTransportCountryCommand { get; }
        ICommand ShowClientAlertsCommand { get; }
        ICommand SelectGuaranteeCommand { get; }
        ICommand StatusCommand { get; }

        Guid MovementId { get; }
        /// <summary>
        /// cancel is passed by reference, so the presenter may set it to keep the window open.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();

        void RefetchAndRefresh();
    }
}
