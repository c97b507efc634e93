using System;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    public interface IQueryController
    {
        IRegion TargetRegion { set; }
        bool IsActiveView();

        string MasterReference { get; }
        DateTime QueryTime { get; set; }

        /// <summary>
        /// Invokes a query and creates the associated presenter and view.
        /// </summary>
        void StartQuery(ConsignmentReference consignmentReference);

        void StartSubordinateQuery(ConsignmentReference consignmentReference);

        /// <summary>
        /// Destroys the view and presenter created by this controller.
        /// </summary>
        void Close();

        event EventHandler Closed;

        void CreateQueryPage(ConsignmentReference consignmentReference);

        void RemoveQueryPage(string consignmentReference);
    }
}
