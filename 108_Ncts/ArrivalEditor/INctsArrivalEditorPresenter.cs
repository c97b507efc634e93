/*
 * Contract for the presenter behind the arrival editor: it exposes its WinForms view, the commands
 * the view wires to buttons and lookups, and the calls the hosting window makes as it closes. A
 * new arrival starts through Create with movement, profile and procedure type summaries, while an
 * existing one arrives through OpenEntity inherited from INctsEditorPresenter.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor
{
    public interface INctsArrivalEditorPresenter : INctsEditorPresenter<NctsArrival>
    {
        Control View { get; }
        ICommand SaveCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand SendCommand { get; }
        ICommand ErrorsCommand { get; }
        ICommand PrintCommand { get; }


        ICommand LookupAccountCommand { get; }
        ICommand LookupTraderTinCommand { get; }
        ICommand LookupTraderNameCommand { get; }
        ICommand LookupTraderCountryCommand { get; }
        ICommand LookupPresentationOfficeCommand { get; }
        ICommand LookupEventCountryCommand { get; }
        ICommand LookupIncidentCountryCommand { get; }

        ICommand LookupTranshipmentCountryCommand { get; }
        ICommand LookupTranshipmentTransportCountryCommand { get; }

        void Create(
            BusinessObjectSummary nctsMovementSummary,
            BusinessObjectSummary nctsProfileSummary,
            BusinessObjectSummary procedureTypeSummary
            );

        /// <summary>
        /// The flag is passed by reference so the presenter can set it and stop the host window
        /// from closing.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
