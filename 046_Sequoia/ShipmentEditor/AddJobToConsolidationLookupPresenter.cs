/*
 * Checks whether a consolidation chosen in a lookup dialog may be linked to a given shipment.
 * Parameter parsing reads the shipment from the named parameters and stores it in m_Shipment.
 * Validating the selection then checks the chosen consolidation against that stored shipment, so
 * parsing must succeed before validation can use it.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    class AddJobToConsolidationLookupPresenter : NonSearchableLookupContentPresenter
    {
        private Shipment m_Shipment;

        protected IValidationDialogService ValidationDialogService { get; private set; }

        public AddJobToConsolidationLookupPresenter(IUnityContainer container, INonSearchableLookupContentView defaultLookupContentView, IValidationDialogService validationDialogService)
            : base(container, defaultLookupContentView)
        {
            ValidationDialogService = validationDialogService;
        }

        /// <summary>
        /// Rejects output that is null or not a consolidation. Otherwise the dialog service shows
        /// any link-check failures and its result decides acceptance.
        /// </summary>
        protected override bool ValidateSelectedRecord()
        {
            Consolidation selectedConsolidation = GetDialogOutput() as Consolidation;

            if (selectedConsolidation.IsBusinessObjectNull())
            {
                return false;
            }

            return ValidationDialogService.CheckAndNotify(selectedConsolidation.CheckValidConsolidationToLink(m_Shipment));
        }

        protected override bool ParseParameters()
        {
            // The shipment is parsed first, and && skips base parsing when it fails.
            return ParseShipmentFromNamedParameters() 
                && base.ParseParameters();
        }

        private bool ParseShipmentFromNamedParameters()
        {
            object shipment;

            // A missing key leaves shipment null, and a value of another type becomes null through
            // the as cast, so the check below handles both cases.
            NamedParameters.TryGetValue("Shipment", out shipment);

            if ((shipment as Shipment).IsBusinessObjectNull())
            {
                return false;
            }

            m_Shipment = shipment as Shipment;

            return true;
        }
    }
}
