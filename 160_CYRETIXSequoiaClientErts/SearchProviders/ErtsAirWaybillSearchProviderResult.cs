/*
 * Presents one ErtsInventory record as a search result. It exposes a fixed description, a comment
 * that marks pre-arrival consignments, and a reference formatted from the air waybill parts
 * according to the consignment category. OpenResult publishes OpenErtsConsignmentEvent carrying
 * the inventory. ErtsInventory is set after construction, as the search provider does, and must be
 * set before any property other than Description is read.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Erts.SearchProviders
{
    internal class ErtsAirWaybillSearchProviderResult : ISearchProviderResult
    {

        protected IEventAggregator EventAggregator { get; set; }

        /// <summary>
        /// Assigned by the search provider after the container resolves this object; Reference,
        /// Comments and OpenResult all read it.
        /// </summary>
        public ErtsInventory ErtsInventory { get; set; }

        public string Description
        {
            get
            {
                return Properties.Resources.ErtsInventoryConsignmentDescription;
            }
        }

        public string Reference
        {
            get
            {
                return GetReference();
            }
        }

        public string Comments
        {
            get
            {
                // Pre-arrival records get a fixed comment; all others get an empty string.
                if (ErtsInventory.IsPreArrival) return Properties.Resources.PreArrivalConsignmentComment;

                return string.Empty;
            }
        }

        public ErtsAirWaybillSearchProviderResult(IEventAggregator eventAggregator)
        {
            EventAggregator = eventAggregator;
        }

        public void OpenResult()
        {
            // A null business object is ignored, so no event is published for it.
            if (ErtsInventory.IsBusinessObjectNull()) return;

            EventAggregator.GetEvent<OpenErtsConsignmentEvent>().Publish(ErtsInventory);
        }

        /// <summary>
        /// Each category is compared with the lookup fetched through the inventory's own
        /// PersistenceManager. Examples: master or basic gives "125-12345678"; split basic gives
        /// "125-12345678/01"; house gives "125-12345678-AB12CD34"; split house gives
        /// "125-12345678-AB12CD34/01". Any other category gives an empty string.
        /// </summary>
        private string GetReference()
        {
            if (ErtsInventory.ConsignmentCategory == ConsignmentCategory.MasterConsignment(ErtsInventory.PersistenceManager) 
                || ErtsInventory.ConsignmentCategory == ConsignmentCategory.BasicConsignment(ErtsInventory.PersistenceManager)
                || ErtsInventory.ConsignmentCategory == ConsignmentCategory.PreArrivalMasterConsignment(ErtsInventory.PersistenceManager)
                || ErtsInventory.ConsignmentCategory == ConsignmentCategory.PreArrivalBasicConsignment(ErtsInventory.PersistenceManager))
            {
                return string.Format("{0}-{1}", ErtsInventory.AirWaybillPrefix, ErtsInventory.AirWaybillMaster);
            }

            if (ErtsInventory.ConsignmentCategory == ConsignmentCategory.SplitBasicConsignment(ErtsInventory.PersistenceManager))
            {
                return string.Format("{0}-{1}/{2}", ErtsInventory.AirWaybillPrefix, ErtsInventory.AirWaybillMaster, ErtsInventory.AirWaybillSplitReference);
            }
            if (ErtsInventory.ConsignmentCategory == ConsignmentCategory.HouseConsignment(ErtsInventory.PersistenceManager)
                || ErtsInventory.ConsignmentCategory == ConsignmentCategory.PreArrivalHouseConsignment(ErtsInventory.PersistenceManager))
            {
                return string.Format("{0}-{1}-{2}", ErtsInventory.AirWaybillPrefix, ErtsInventory.AirWaybillMaster, ErtsInventory.AirWaybillHouse);
            }
            if (ErtsInventory.ConsignmentCategory == ConsignmentCategory.SplitHouseConsignment(ErtsInventory.PersistenceManager))
            {
                return string.Format("{0}-{1}-{2}/{3}", ErtsInventory.AirWaybillPrefix, ErtsInventory.AirWaybillMaster, ErtsInventory.AirWaybillHouse, ErtsInventory.AirWaybillSplitReference);
            }

            return string.Empty;
        }
    }

}
