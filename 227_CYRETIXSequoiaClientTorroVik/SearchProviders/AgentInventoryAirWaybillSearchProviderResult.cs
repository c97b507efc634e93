/*
 * Presents one AgentInventory found by the air waybill search as a search hit. A hit has a fixed
 * description, a reference built from the record's air waybill parts according to its consignment
 * category, and a pre-arrival comment. Opening the hit publishes the record on
 * ViewAgentConsignmentEvent for another component to show. The search provider sets AgentInventory
 * after construction, and the other members read it, so it must be set before any of them is used.
 */
using CYRETIX.Sequoia.Client.TorroVik.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.TorroVik.Events;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Client.TorroVik.Properties;

namespace CYRETIX.Sequoia.Client.TorroVik.SearchProviders
{
    class AgentInventoryAirWaybillSearchProviderResult : ISearchProviderResult
    {
        protected IEventAggregator EventAggregator { get; set; }

        public AgentInventory AgentInventory { get; set; }

        /// <summary>
        /// The same text for every hit.
        /// </summary>
        public string Description { get { return Resources.AgentInventoryConsignmentDescription; } }

        /// <summary>
        /// Rebuilt on each read, so it follows later changes to the record's category or air
        /// waybill fields.
        /// </summary>
        public string Reference { get { return GetReference(); } }

        public string Comments
        {
            get
            {
                // A null IsPreArrival counts as false and gives an empty comment.
                if (AgentInventory.IsPreArrival.HasValue && AgentInventory.IsPreArrival.Value)
                    return Resources.PreArrivalConsignmentComment;
                return string.Empty; 
            }
        }

        public AgentInventoryAirWaybillSearchProviderResult(IEventAggregator eventAggregator)
        {
            EventAggregator = eventAggregator;
        }

        public void OpenResult()
        {
            // Nothing is published for a null or business-null record.
            if (BusinessObjectFunctions.IsBusinessObjectNull(AgentInventory))
                return;

            EventAggregator.GetEvent<ViewAgentConsignmentEvent>().Publish(AgentInventory);
        }

        private string GetReference()
        {
            // Category rows are looked up through the record's own PersistenceManager. Master,
            // basic and their pre-arrival forms show only prefix and master, for example
            // "123-45678901".
            if (AgentInventory.ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(this.AgentInventory.PersistenceManager) ||
                AgentInventory.ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(this.AgentInventory.PersistenceManager) ||
                AgentInventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(this.AgentInventory.PersistenceManager) ||
                AgentInventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalBasicConsignment(this.AgentInventory.PersistenceManager))
            {
                return string.Format("{0}-{1}", this.AgentInventory.AirWaybillPrefix, this.AgentInventory.AirWaybillMaster);
            }

            // Split basic consignments add the split reference after a slash, for example
            // "123-45678901/ABCD1234".
            if (AgentInventory.ConsignmentCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(this.AgentInventory.PersistenceManager))
            {
                return string.Format("{0}-{1}/{2}", this.AgentInventory.AirWaybillPrefix, this.AgentInventory.AirWaybillMaster, this.AgentInventory.AirWaybillSplitReference);
            }

            // House consignments, including pre-arrival ones, add the house number after a second
            // dash, for example "123-45678901-AB".
            if (AgentInventory.ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(this.AgentInventory.PersistenceManager) ||
                AgentInventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(this.AgentInventory.PersistenceManager))
            {
                return string.Format("{0}-{1}-{2}", this.AgentInventory.AirWaybillPrefix, this.AgentInventory.AirWaybillMaster, this.AgentInventory.AirWaybillHouse);
            }

            // Split house consignments show both parts, in the form prefix-master-house/split.
            if (AgentInventory.ConsignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(this.AgentInventory.PersistenceManager))
            {
                return string.Format("{0}-{1}-{2}/{3}", this.AgentInventory.AirWaybillPrefix, this.AgentInventory.AirWaybillMaster, this.AgentInventory.AirWaybillHouse, this.AgentInventory.AirWaybillSplitReference);
            }

            // Any other category gives an empty reference.
            return string.Empty;
        }
    }
}
