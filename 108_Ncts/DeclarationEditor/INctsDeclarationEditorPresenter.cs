/*
 * Contract for the presenter of the declaration editor, built like the arrival editor presenter.
 * It exposes its view, the save, send, delete, errors and print commands, and lookup commands for
 * countries, offices, commodity codes and an authorised consignee. New declarations start through
 * Create with movement, profile and procedure type summaries, and existing ones open through
 * OpenEntity inherited from INctsEditorPresenter.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    public interface INctsDeclarationEditorPresenter : INctsEditorPresenter<NctsDeclaration>
    {
        Control View { get; }
        ICommand SaveCommand { get; }
        ICommand SendCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand ErrorsCommand { get; }
        ICommand PrintCommand { get; }


        ICommand LookupHeaderDispatchCountryCommand { get; }
        ICommand LookupHeaderDestinationCountryCommand { get; }
        ICommand LookupDepartureTransportCountryCommand { get; }
        ICommand LookupBorderTransportCountryCommand { get; }
        ICommand LookupDepartureOfficeCommand { get; }
        ICommand LookupDestinationOfficeCommand { get; }
        ICommand LookupCommodityCodeCommand { get; }
        ICommand LookupItemDispatchCountryCommand { get; }
        ICommand LookupItemDestinationCountryCommand { get; }
        ICommand LookupSecurityInfoAuthorisedConsigneeCommand { get; }

        void Create(
            BusinessObjectSummary nctsMovementSummary,
            BusinessObjectSummary nctsProfileSummary,
            BusinessObjectSummary procedureTypeSummary
            );

        /// <summary>
        /// The flag is passed by reference so the presenter can veto the host window's close.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
