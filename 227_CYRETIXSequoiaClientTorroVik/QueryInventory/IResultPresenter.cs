/*
 * Contract for showing inventory query responses. It loads a main response and subordinate
 * responses, follows the selected consignment, marks a consignment as being queried, and exposes
 * query and print commands for consignments.
 */
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    public interface IResultPresenter
    {
        IResultView View { get; set;}
        /// <summary>
        /// Write-only, so the presenter receives its controller but callers cannot read it back.
        /// </summary>
        IQueryController Controller { set;}

        ICommand QueryConsignmentCommand { get; }
        ICommand PrintConsignmentCommand { get; }
       

        void SelectedConsignmentChanged(ResponseConsignment consignment);
        /// <summary>
        /// Sets the query response in the presenter and updates the associated view.
        /// </summary>
        void LoadQueryResponse(InventoryQueryResponse response);

        void LoadSubordinateResponse(InventoryQueryResponse response);

        void NotifyResponseIsBeingQueried(ConsignmentReference consignment);
    }
}
