/*
 * Removes shipments from a consolidation through message boxes. It first refuses, with an alert,
 * when the consolidation is finalising or finalised. It then asks for confirmation, with wording
 * chosen by shipment count and close-out time. Only after a Yes does it flag each shipment as
 * pending disassociation.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using CYRETIX.Sequoia.Client.Interface.Services;
using System;
using System.Text;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    /// <summary>
    /// Static class managing the removal of shipments from a consolidation
    /// </summary>
    public static class UnlinkShipmentFromConsolidationManager
    {
        /// <summary>
        /// Pass in the parent consolidation and some shipments to be removed from it
        /// </summary>
        public static void RemoveShipments(Consolidation parentConsolidation, IEnumerable<Shipment> shipmentsToRemove, IMessageBoxService messageBoxService)
        {
            // An empty selection returns before any state check or prompt is shown.
            if (shipmentsToRemove.Count() == 0)
                return;

            // Short-circuit order means the removal question is never asked when the state check
            // has already alerted and refused.
            if (!CheckConsolidationUnFinalised(parentConsolidation, messageBoxService) || !PromptToRemoveShipments(parentConsolidation, shipmentsToRemove, messageBoxService))
            {
                return;
            }

            //Now mark each shipment in turn for removal (we are leaving it to the devforce cache store code to schedule the remove and save)
            foreach (var shipmentToRemove in shipmentsToRemove)
            {
                // Only sets the flag here. No save or removal happens in this method.
                shipmentToRemove.IsPendingDisassociation=true;
            }
        }

        /// <summary>
        /// Returns true for any state other than FinalisationInProgress and ConsolidationFinalised.
        /// For those two it shows the prohibition alert and returns false.
        /// </summary>
        private static bool CheckConsolidationUnFinalised(Consolidation consolidation, IMessageBoxService messageBoxService)
        {
            if (consolidation.ConsolidationState != ConsolidationStateDataRow.FinalisationInProgress(consolidation.PersistenceManager) &&
                consolidation.ConsolidationState != ConsolidationStateDataRow.ConsolidationFinalised(consolidation.PersistenceManager))
            {
                return true;
            }

            messageBoxService.Alert(Properties.Resources.RemoveShipmentsCaption,
                                    Properties.Resources.ConsolidationStateProhibitsShipmentRemovalMessage,
                                    Properties.Resources.ConsolidationStateProhibitsShipmentRemovalInstruction);

            return false;
        }

        /// <summary>
        /// The question text depends only on whether exactly one shipment is selected. The detail
        /// text also depends on whether close-out has passed.
        /// </summary>
        private static bool PromptToRemoveShipments(Consolidation consolidation, IEnumerable<Shipment> shipmentsToRemove, IMessageBoxService messageBoxService)
        {
            var prompt = shipmentsToRemove.Count() == 1 ? Properties.Resources.RemoveSingleShipmentQuestion : Properties.Resources.RemoveMultipleShipmentsQuestion;

            var details = new StringBuilder();
            // A missing close-out time counts as not yet closed out. For example, with two
            // shipments and a close-out time an hour ago, the multiple-shipments after-close-out
            // detail is used.
            if (!consolidation.CloseOutDateTime.HasValue || consolidation.CloseOutDateTime.Value > DateTime.Now)
            {
                details.Append(shipmentsToRemove.Count() == 1 ? Properties.Resources.RemoveSingleShipmentDetailedQuestion : Properties.Resources.RemoveMultipleShipmentsDetailedQuestion);
            }
            else
            {
                details.Append(shipmentsToRemove.Count() == 1 ? Properties.Resources.RemoveSingleShipmentAfterCloseOutDetailedQuestion : Properties.Resources.RemoveMultipleShipmentsAfterCloseOutDetailedQuestion);
            }

            return (messageBoxService.PromptQuestion(
                Properties.Resources.RemoveShipmentsCaption,
                prompt,
                details.ToString()) == PromptQuestionResult.Yes);
        }


    }
}
