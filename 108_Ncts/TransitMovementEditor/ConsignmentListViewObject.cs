/*
 * Wraps either a Shipment or an AgentInventory as one row of a consignment list. Each constructor
 * sets only its own object, works out all display fields once, and picks the open event name that
 * matches the object. Open later publishes that event with the wrapped object, so a listener can
 * open the right editor.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementEditor
{
    public class ConsignmentListViewObject
    {
        #region Private Members
        private readonly string m_OpenEventName;
        #endregion

        #region Properties
        protected IEventPublicationService EventPublicationService { get; private set; }

        public Shipment Shipment { get; private set; }

        public AgentInventory AgentInventory { get; private set; }

        public string ConsignmentType { get; private set; }

        public string Details { get; private set; }

        public int Packages { get; private set; }

        public double Weight { get; private set; }

        public string Reference { get; private set; }

        /// <summary>
        /// Prefers AgentInventory and falls back to Shipment, so it returns whichever object the
        /// constructor set.
        /// </summary>
        public CYRETIXBusinessObject ObjectBeingPresented
        {
            get
            {
                return BusinessObjectFunctions.IsBusinessObjectNull(AgentInventory) ? Shipment : (CYRETIXBusinessObject)AgentInventory;
            }
        }
        #endregion
        #region Constructor

        public ConsignmentListViewObject(Shipment shipment, IEventPublicationService eventPublicationService)
        {
            Shipment = shipment;
            EventPublicationService = eventPublicationService;

            ConsignmentType = Resources.ShipmentConsignmentTypeCaption;

            // Missing package counts and weights show as 0 instead of blank.
            Packages = shipment.Packages ?? 0;
            Weight = shipment.GrossWeight ?? 0;

            // Master "123" with House "A1" gives "123-A1"; an empty or null House gives just
            // "123".
            Details = shipment.Master + (string.IsNullOrEmpty(shipment.House) ? string.Empty : "-" + shipment.House);

            // More than one job shows the shared "various" caption, exactly one shows its
            // reference, and none leaves the column empty.
            if (shipment.JobHeaders.Count > 1)
            {
                Reference = Resources.VariousJobReferencesCaption;
            }
            else if (shipment.JobHeaders.Count == 1)
            {
                Reference = shipment.JobHeaders[0].JobReference;
            }
            else
            {
                Reference = string.Empty;
            }

            m_OpenEventName = "event://openShipment";
        }

        public ConsignmentListViewObject(AgentInventory inventory, IEventPublicationService eventPublicationService)
        {
            AgentInventory = inventory;
            EventPublicationService = eventPublicationService;

            ConsignmentType = Resources.InventoryConsignmentTypeCaption;

            Packages = inventory.PiecesExpected ?? 0;
            // The nullable weight is cast to double so inventory rows share the Weight column type
            // with shipment rows.
            Weight = (double)(inventory.GrossWeight ?? 0);

            // Prefix "176", master "1234", house "H1" and split "2" give "176-1234-H1/2"; an empty
            // house or split drops its separator too.
            Details = inventory.AirWaybillPrefix +
                      "-" + inventory.AirWaybillMaster +
                      (string.IsNullOrEmpty(inventory.AirWaybillHouse) ? string.Empty : "-" + inventory.AirWaybillHouse) +
                      (string.IsNullOrEmpty(inventory.AirWaybillSplitReference)
                           ? string.Empty
                           : "/" + inventory.AirWaybillSplitReference);

            // Only a null reference is replaced here; JobHeader itself must be present.
            Reference = inventory.JobHeader.JobReference ?? string.Empty;

            m_OpenEventName = "event://openAgentInventory";
        }

        #endregion

        #region Methods

        /// <summary>
        /// Tests Shipment rather than AgentInventory, which gives the same choice as
        /// ObjectBeingPresented because only one of the two is set.
        /// </summary>
        public void Open()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(Shipment))
                EventPublicationService.PublishEvent(m_OpenEventName, AgentInventory);
            else
                EventPublicationService.PublishEvent(m_OpenEventName, Shipment);
        }

        #endregion
    }
}
