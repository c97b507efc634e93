/*
 * Turns an inventory's receipts that still have undelivered pieces into editable rows for amending
 * a goods receipt. The static builder adds a row for each receipt that is not deleted and has
 * pieces outstanding, and the constructor seeds both the original and the editable values from
 * that receipt. Callers then edit Pieces, Location and WarehouseLocationReference, use
 * RowDataChanged to detect edits, and call ValidateThis. ValidateThis appends failures to a list
 * that callers pass in and may replace Location with the badge's own location entity.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Client.Erts.Properties;

namespace CYRETIX.Sequoia.Client.Erts.AmendGoodsReceipt
{
    public class AmendGoodsReceiptDataRow : IAmendGoodsReceiptDataRow
    {
        /// <summary>
        /// The Original values are set only in the constructor, so RowDataChanged always compares
        /// edits against the values the row was built with.
        /// </summary>
        public int OriginalPiecesReceived{ get; private set; }
        public string OriginalWarehouseLocationReference {get; private set;}            
        public ErtsWarehouseLocation OriginalLocation {get; private set;}
        public ErtsInventoryReceipt ErtsInventoryReceiptRecord { get; private set; }

        public int Pieces { get; set; }
        public string WarehouseLocationReference { get; set; }
        public ErtsWarehouseLocation Location { get; set; }

        public string Reference
        {
            get { return ErtsInventoryReceiptRecord.ErtsReceipt.Reference; }
        }

        public bool RowDataChanged
        {
            // True as soon as any one of the three editable values differs from its original; the
            // strings compare by content.
            get { return OriginalPiecesReceived != Pieces || OriginalLocation != Location || OriginalWarehouseLocationReference != WarehouseLocationReference; }
        }

        public AmendGoodsReceiptDataRow(ErtsInventoryReceipt inventoryReceipt, int pieces)
        {
            OriginalLocation = inventoryReceipt.ErtsWarehouseLocation;
            // The pieces argument is the outstanding count supplied by the caller, not the
            // receipt's PiecesReceived.
            OriginalPiecesReceived = pieces;
            OriginalWarehouseLocationReference = inventoryReceipt.WarehouseLocationReference;            
            Location = inventoryReceipt.ErtsWarehouseLocation;
            Pieces = pieces;
            WarehouseLocationReference = inventoryReceipt.WarehouseLocationReference; ;
            ErtsInventoryReceiptRecord = inventoryReceipt;
        }

        /// <summary>
        /// Appends to the caller's list instead of returning a new one, so rows already in the list
        /// are kept.
        /// </summary>
        public static void GetListOfGoodsReceiptsToAmend(ErtsInventory ertsInventory, List<IAmendGoodsReceiptDataRow> amendGoodsReceiptDataRows)
        {                       
            foreach (var ertsInventoryReceipt in ertsInventory.ErtsInventoryReceipts
                .Where(inventoryReceipt => !inventoryReceipt.IsDeleted && inventoryReceipt.PiecesReceived.Value - inventoryReceipt.PiecesDelivered > 0))
            {
                amendGoodsReceiptDataRows.Add(new AmendGoodsReceiptDataRow(ertsInventoryReceipt, ertsInventoryReceipt.PiecesReceived.Value - ertsInventoryReceipt.PiecesDelivered));                
            }            
        }

        public void ValidateThis(List<IFailedValidationResult> validationResults)
        {
            // The order matters: the badge check may swap Location, so the active check then reads
            // IsActive from the swapped entity.
            ValidateLocation(validationResults);            
            ValidateLocationCompatibleWithBadge(validationResults);
            ValidateLocationIsActive(validationResults);
        }

        private void ValidateLocation(List<IFailedValidationResult> validationResults)
        {
            if (!Location.IsBusinessObjectNull())
            {
                return;
            }

            // The lookup covers the whole list, so several rows validated into one list add only a
            // single mandatory-location error.
            if (validationResults.Find(result => result.RuleName == "MandatoryInventoryReceiptWarehouseLocation") != null)
            {
                return;
            }

            validationResults.Add(new FailedValidationResult
                                      {
                                          ErrorMessage = Resources.WarehouseLocationIsMandatoryMessage,
                                          RuleName = "MandatoryInventoryReceiptWarehouseLocation",
                                          ErrorType = FailedValidationType.Error
                                      });
        }

        private void ValidateLocationCompatibleWithBadge(List<IFailedValidationResult> validationResults)
        {
            // A missing location is reported by ValidateLocation, so this check just stops.
            if (Location.IsBusinessObjectNull() || ErtsInventoryReceiptRecord.IsBusinessObjectNull())
            {
                return;
            }

            // Looks up the location with the same name under the badge of the receipt's inventory.
            var location = Location.PersistenceManager.GetEntity<ErtsWarehouseLocation>(
                    ErtsWarehouseLocationQueries.GetErtsWarehouseLocationForSpecificBadgeAndLocationName(ErtsInventoryReceiptRecord.ErtsInventory.Badge, Location.Location));

            if (!location.IsBusinessObjectNull())
            {
                // On a match, the row takes the badge's own location entity in place of the one it
                // held.
                Location = location;
                return;
            }

            // The message includes the location name and the badge's role.
            validationResults.Add(new FailedValidationResult
                                      {
                                          ErrorMessage = string.Format(Resources.WarehouseLocationNotValidForShedErrorMessage, Location.Location, ErtsInventoryReceiptRecord.ErtsInventory.Badge.Role),
                                          ErrorType = FailedValidationType.Error,
                                          RuleName = "WarehouseLocationNotValidForBadgeRule"
                                      });
        }

        private void ValidateLocationIsActive(List<IFailedValidationResult> validationResults)
        {
            // Only a location that is present but inactive fails here.
            if (Location.IsBusinessObjectNull() || Location.IsActive)
            {
                return;
            }

            validationResults.Add(new FailedValidationResult
                                       {
                                           ErrorMessage = string.Format(Resources.WarehouseLocationIsNotActiveErrorMessage, Location.Location),
                                           ErrorType = FailedValidationType.Error,
                                           RuleName = "WarehouseLocationIsNotActiveRule"
                                       });            
        }
    }
}
