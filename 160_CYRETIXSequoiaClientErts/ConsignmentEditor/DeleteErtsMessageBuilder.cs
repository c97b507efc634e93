/*
 * Picks the resource message and detail text that explain why an inventory record cannot be
 * deleted, returning both through out parameters. The consignment category is checked first: a
 * house or pre-arrival house record always gets house wording. Otherwise, if customs has actioned
 * the record or any record beneath it, the customs-status wording is used. Failing both, split
 * wording is chosen, with basic or pre-arrival basic records getting their own variant.
 */
using System.Linq;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Properties;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    internal class DeleteErtsMessageBuilder
    {
        internal static void GetDeletionErrorMessage(ErtsInventory ertsInventory, out string message, out string text)
        {
            // Categories are compared against the rows looked up through the inventory's own
            // persistence manager, so pre-arrival variants count the same as their plain forms.
            var isHouse = ertsInventory.ConsignmentCategory ==
                          ConsignmentCategoryDataRow.HouseConsignment(ertsInventory.PersistenceManager)
                          || ertsInventory.ConsignmentCategory ==
                          ConsignmentCategoryDataRow.PreArrivalHouseConsignment(ertsInventory.PersistenceManager);
            var isBasic = ertsInventory.ConsignmentCategory ==
                          ConsignmentCategoryDataRow.BasicConsignment(ertsInventory.PersistenceManager)
                          || ertsInventory.ConsignmentCategory ==
                          ConsignmentCategoryDataRow.PreArrivalBasicConsignment(ertsInventory.PersistenceManager);
            // Only direct children are counted here, so one child of any kind makes this true.
            var hasSubordinateRecords = ertsInventory.ChildErtsInventories.Count > 0;
            // The house check runs before the customs check, so a house record that customs has
            // actioned still gets house wording rather than customs wording.
            if (isHouse)
            {
                GetHouseErrorMessage(hasSubordinateRecords, out message, out text);
            }
            else if (
                IsRecordOrSubordinateActionedByCustoms(ertsInventory))
            {
                GetHasCustomsStatusMessage(hasSubordinateRecords, out message, out text);
            }
            else
            {
                // Any category that is neither house nor basic lands here with isBasic false and
                // so gets the master wording.
                GetSplitErrorMessage(isBasic, out message, out text);          
            }
        }

        private static void GetSplitErrorMessage(bool isBasic, out string message, out string text)
        {
            message = isBasic
                          ? Resources.ErtsBasicRecordCanNotBeDeletedDueToItBeingSplitMessage
                          : Resources.ErtsMasterRecordCanNotbeDeletedDueToHouseBeingSplitMessage;
            text = isBasic
                           ? Resources.ErtsRecordCanNotBeDeletedDueToItBeingSplitText
                           : Resources.ErtsMasterRecordCanNotbeDeletedDueToHouseBeingSplitText;
        }

        private static void GetHasCustomsStatusMessage(bool hasSubordinateRecords, out string message, out string text)
        {
            message = Resources.ErtsRecordCanNotBeDeletedDueToCustomsStatusMessage;
            // The customs heading is the same either way; only the detail text says whether a
            // subordinate record caused it.
            text = hasSubordinateRecords ? Resources.ErtsRecordCanNotBeDeletedDueToCustomsStatusOfSubordinateText :
                                                                                 Resources.ErtsRecordCanNotBeDeletedDueToCustomsStatusText;
        }

        private static void GetHouseErrorMessage(bool hasSubordinateRecords, out string message, out string text)
        {
            // A house record with no children reuses the customs-status message and text rather
            // than a house-specific pair.
            message = hasSubordinateRecords ? Resources.ErtsSplitHouseRecordCanNotBeDeletedMessage : Resources.ErtsRecordCanNotBeDeletedDueToCustomsStatusMessage;
            text = hasSubordinateRecords ? Resources.ErtsSplitHouseRecordCanNotBeDeletedText 
                                         : Resources.ErtsRecordCanNotBeDeletedDueToCustomsStatusText;
        }

        private static bool IsRecordOrSubordinateActionedByCustoms(ErtsInventory ertsInventory)
        {
            // Recursive depth-first search: the record itself is tested first, and Any stops at
            // the first child subtree that returns true, so a chain n records deep recurses n
            // levels.
            return ertsInventory.IsRecordActionedByCustoms() ||
                   (from ErtsInventory child in ertsInventory.ChildErtsInventories
                    where IsRecordOrSubordinateActionedByCustoms(child)
                    select child).Any();
        }
    }
}
