// Written for the build: the query controllers of the CCS-UK query page, which QueryPresenter keeps; no file of the commit declares it.
// One controller (one result tab) per master reference: a query for a master already shown runs in its tab, a new master gets a new
// controller. A NewQueryConsignmentEvent (a response that held only header records) opens a query for each consignment it names.
namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Client.TorroVik.Events;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    public class QueryControllerCollection
    {
        private readonly IUnityContainer m_Container;
        private readonly IEventAggregator m_EventAggregator;
        private readonly List<IQueryController> m_Controllers = new List<IQueryController>();
        private readonly Action<ConsignmentReference> m_NewQueryHandler;
        private IRegion m_Region;
        private IRegionManager m_RegionManager;

        public QueryControllerCollection(IUnityContainer container, IEventAggregator eventAggregator)
        {
            m_Container = container;
            m_EventAggregator = eventAggregator;
            m_NewQueryHandler = reference => ShowQuery(reference, m_Region, m_RegionManager);
            m_EventAggregator.GetEvent<NewQueryConsignmentEvent>().Subscribe(m_NewQueryHandler, true);
        }

        public IEnumerable<IQueryController> Controllers
        {
            get { return m_Controllers; }
        }

        public void ShowQuery(ConsignmentReference consignmentReference, IRegion region, IRegionManager regionManager)
        {
            m_Region = region;
            m_RegionManager = regionManager;
            if (region == null)
                return;

            string masterReference = consignmentReference.CreateInventoryQuery().MasterReference;
            IQueryController controller = m_Controllers.FirstOrDefault(c => c.MasterReference == masterReference);
            if (controller != null)
            {
                controller.StartSubordinateQuery(consignmentReference);
                return;
            }

            controller = m_Container.Resolve<IQueryController>();
            controller.TargetRegion = region;
            controller.QueryTime = DateTime.Now;
            controller.Closed += ControllerClosed;
            m_Controllers.Add(controller);
            controller.StartQuery(consignmentReference);
        }

        public void CloseActiveQueries()
        {
            foreach (IQueryController controller in m_Controllers.Where(c => c.IsActiveView()).ToList())
                controller.Close();
        }

        public void UnsubribeFromEvents()
        {
            m_EventAggregator.GetEvent<NewQueryConsignmentEvent>().Unsubscribe(m_NewQueryHandler);
        }

        private void ControllerClosed(object sender, EventArgs e)
        {
            var controller = (IQueryController)sender;
            controller.Closed -= ControllerClosed;
            m_Controllers.Remove(controller);
        }
    }
}
