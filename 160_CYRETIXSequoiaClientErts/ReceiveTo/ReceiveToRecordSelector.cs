using System.Collections.Generic;

using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveTo
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Erts.Properties;

    /// <summary>
    /// A class to handle the user's selection of a record for ReceiveTo.
    /// </summary>
    /// <remarks>
    /// When ReceiveTo is invoked, if the user has selected more than one record
    /// then we inform them that it's not possible to receive more than one
    /// consignment. If they select a single record then it shouldn't be a superior
    /// consignment, shouldn't be a pre-arrival one, and it's status shouldn't prevent
    /// receipt.
    /// </remarks>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "StyleCop.CSharp.ReadabilityRules", 
        "SA1111:ClosingParenthesisMustBeOnLineOfLastParameter",
        Justification = "This is to help make the code more readable.")]
    [System.Obsolete("Class not in use - see ReceiveGoodsFromSingleConsignment.ReceiveAllRecordSelector")]
    internal class ReceiveToRecordSelector
    {
        public static ErtsInventory SelectValidRecordToRecieve(IList<ErtsInventory> selectedObjects, IMessageBoxService messageBoxService)
        {
            ErtsInventory recordToReceive = null;
            if (selectedObjects.Count > 1)
            {
                messageBoxService.Alert(
                    Resources.ReceiveToViewCaption, 
                    Resources.ReceiveToOnlyPossibleToReceiveOneConsignmentMessage);
            }
            else if (selectedObjects.Count == 0)
            {
                messageBoxService.Alert(
                    Resources.ReceiveToViewCaption, Resources.ReceiveAllNoRecordsSelectedForReceipt);
            }
            else
            {
                ErtsInventory inventory = CheckErtsInventoryToReceive(selectedObjects[0], messageBoxService);
                if (inventory != null)
                {
                    recordToReceive = inventory;
                }
            }

            return recordToReceive;
        }

        private static ErtsInventory CheckErtsInventoryToReceive(ErtsInventory recordToReceive, IMessageBoxService messageBoxService)
        {
            ErtsInventory selectedRecord = null;
            if (DoesInventoryStateStopReceipt(recordToReceive))
            {
                messageBoxService.Alert(
                    Resources.ReceiveToViewCaption, 
                    string.Format(
                        Resources.ReceiveToStatusPreventsReceiptMessage,
                        recordToReceive.ErtsInventoryStatus.Description));
            }
            else if (recordToReceive.ChildErtsInventories.Count > 0)
            {
                messageBoxService.Alert(
                    Resources.ReceiveToViewCaption, 
                    Resources.ReceiveToCannotReceiveSuperiorRecordMessage, 
                    Resources.ReceiveToCannotReceiveSuperiorRecordText);
            }
            else if (recordToReceive.IsPreArrival)
            {
                // We should have already prevented this action. This code
                // is to catch potential regressions.
                messageBoxService.Alert(
                    Resources.ReceiveToViewCaption,
                    Resources.PrearrivalReceiptErrorMessage);
            }
            else
            {
                selectedRecord = recordToReceive;
            }

            return selectedRecord;
        }

        private static bool DoesInventoryStateStopReceipt(ErtsInventory inventory)
        {
            return inventory.ErtsInventoryStatus == 
                   ErtsInventoryStatus.AwaitingCreation(inventory.PersistenceManager) || 
                   inventory.ErtsInventoryStatus == 
                   ErtsInventoryStatus.TransmissionFailed(inventory.PersistenceManager);
        }
    }
}
