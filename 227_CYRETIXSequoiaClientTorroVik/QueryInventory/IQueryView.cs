using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    public interface IQueryView
    {
        IQueryPresenter Presenter { set; }
        IRegionManager RegionManager{ get;}

        /// <summary>
        /// Resets the controls used to query an air consignment.
        /// </summary>
        void ResetAirWaybillControls();

        /// <summary>
        /// Accepts a ConsignmentReference and loads the controls accordingly.
        /// </summary>
        /// <remarks>Note that this method currently assumes that only air consignments will be queried.</remarks>
        void SetQueryControls(ConsignmentReference consignmentReference);
    }
}
