/*
 * Checks the record picked in a lookup dialog before accepting it. The choice must be an
 * ErtsInventory with at least one release note whose IsDeliverable returns true. If there is none,
 * the user is alerted through the message box service and the selection is refused.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Erts.LookupPresenters
{
    public class DeliverConsignmentsLookupPresenter : DefaultLookupContentPresenter
    {
        private readonly IMessageBoxService m_MessageBoxService;

        public DeliverConsignmentsLookupPresenter(
            IUnityContainer container,
            IDefaultLookupContentView defaultLookupContentView,
            IMessageBoxService messageBoxService) 
            : base(container, defaultLookupContentView)
        {
            m_MessageBoxService = messageBoxService;
        }

        /// <summary>
        /// Returns false with no message when the dialog output is not an ErtsInventory or
        /// IsBusinessObjectNull reports it as null. Only the case with no deliverable notes raises
        /// the alert.
        /// </summary>
        protected override bool ValidateSelectedRecord()
        {
            var ertsInventory = GetDialogOutput() as ErtsInventory;

            if (ertsInventory.IsBusinessObjectNull())
            {
                return false;
            }

            if (CheckForDeliverableReleaseNotes(ertsInventory))
            {
                return true;
            }

            m_MessageBoxService.Alert(
                Resources.DeliverCaption,
                Resources.DeliverGoodsErrorMessage,
                Resources.DeliverGoodsErrorText);

            return false;
        }

        /// <summary>
        /// Counts every deliverable note and compares the count with zero. A record with no release
        /// notes gives 0 and so returns false.
        /// </summary>
        private static bool CheckForDeliverableReleaseNotes(ErtsInventory ertsInventory)
        {
            return ertsInventory.ErtsReleaseNotes.Where(releaseNote => releaseNote.IsDeliverable()).Count() > 0;
        }
    }
}
