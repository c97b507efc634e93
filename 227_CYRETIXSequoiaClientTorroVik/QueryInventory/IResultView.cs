using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    public interface IResultView
    {
        IResultPresenter Presenter { get; set; }
        QueryResultViewStates QueryResultViewState { get; set;}
        string Text { set; }

        IList<ResponseConsignment> ConsignmentList { get; set;}

        /// <summary>
        /// Finds the consignment in the view and selects it.
        /// </summary>
        /// <remarks>Note that there is no View over Properties model, such as 
        /// the search returns the consignment itself, and not a different item in the grid.</remarks>
        /// <param name="queriedConsignment">The consignment to find.</param>
        void SetSelectedConsignment(ConsignmentReference queriedConsignment);

        void UpdateBindings(IList<ResponseConsignment> responseConsignments);
    }

    public enum QueryResultViewStates
    {
        Response,
        Busy,
        Skeleton,
        NoData
    }
}
