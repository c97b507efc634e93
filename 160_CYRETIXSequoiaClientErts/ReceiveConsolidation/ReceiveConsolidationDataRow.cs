/*
 * Builds one receive-consolidation row for each leaf house consignment under a master consignment
 * that can still take goods, and validates what the user enters on it. GetListOfDataRows walks the
 * inventory tree. The constructor pre-fills PiecesReceived with the outstanding count and sets the
 * shared default location. ValidateDataRow adds errors to a caller's list and may swap Location
 * for a badge-specific entity as a side effect. CheckPiecesMismatch adds alerts rather than errors
 * when the total would go over the expected pieces. The read-only properties pass straight through
 * to the related inventory.
 */
namespace CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation
{
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using System.Collections.Generic;
    using System.Linq;
    using BusinessObjectModel;
    using Common.Validation;
    using Properties;

    public class ReceiveConsolidationDataRow : IReceiveConsolidationDataRow
    {
        public ErtsInventory RelatedConsignment { get; private set; }

        public string AirWaybillMasterFull
        {
            get { return RelatedConsignment.AirWaybillMasterFull; }
        }

        public string AirWaybillHouse
        {
            get { return RelatedConsignment.AirWaybillHouse; }
        }

        public string AirWaybillSplit
        {
            get { return RelatedConsignment.AirWaybillSplitReference; }
        }

        public int PiecesExpected
        {
            get { return RelatedConsignment.PiecesExpected.Value; }
        }

        public int PiecesReceivedToDate
        {
            get { return RelatedConsignment.PiecesReceived; }
        }

        public string GoodsDescription
        {
            get { return RelatedConsignment.GoodsDescription; }
        }

        /// <summary>
        /// Pieces being received in this operation, which the user can edit; PiecesReceivedToDate
        /// is the count already recorded on the inventory.
        /// </summary>
        public int PiecesReceived { get; set; }

        public ErtsWarehouseLocation Location { get; set; }
        
        public string WarehouseLocationReference { get; set; }

        public string CustomsStatusSummary
        {
            get { return RelatedConsignment.CustomsStatusCodeSummary; }
        }

        public ReceiveConsolidationDataRow(ErtsInventory ertsInventory, ErtsWarehouseLocation location)
        {
            RelatedConsignment = ertsInventory;

            // Defaults to the outstanding pieces: expected 10 with 4 already received gives 6,
            // while expected 5 with 7 received gives -2, which is clamped to 0 below.
            var numberOfPiecesReceived = ertsInventory.PiecesExpected.Value - ertsInventory.PiecesReceived;
            if (numberOfPiecesReceived < 0)
            {
                numberOfPiecesReceived = 0;
            }

            PiecesReceived = numberOfPiecesReceived;
            Location = location;
        }

        public static IList<ReceiveConsolidationDataRow> GetListOfDataRows(ErtsInventory masterConsignment,
                                                                           ErtsWarehouseLocation defaultLocation)
        {
            var dataRows = new List<ReceiveConsolidationDataRow>();
            // Iterates over a copied array of the children rather than the live collection.
            foreach (var houseInventory in masterConsignment.ChildErtsInventories.Select(houseInventory => houseInventory).ToArray())
            {
                // An inventory with children counts only as a grouping, so its leaf descendants
                // become rows and it gets none itself.
                if (houseInventory.ChildErtsInventories.Count > 0)
                {
                    dataRows.AddRange(GetListOfDataRows(houseInventory, defaultLocation));
                    continue;
                }

                // A non-empty result from CanReceiveGoods is treated as reasons this house cannot
                // receive goods, so no row is made for it.
                if (houseInventory.CanReceiveGoods().Count > 0)
                {
                    continue;
                }

                // Every row built in one call shares the same defaultLocation instance.
                dataRows.Add(new ReceiveConsolidationDataRow(houseInventory, defaultLocation));
            }

            return dataRows;
        }

        public void ValidateDataRow(List<IFailedValidationResult> validationResults)
        {
            // Zero pieces and no location means the row is not being received, so no rule is
            // checked and nothing is added.
            if (PiecesReceived == 0 && Location.IsBusinessObjectNull())
            {
                return;
            }

            // Order matters: ValidateLocationCompatibleWithInventory can replace Location, so
            // ValidateLocationIsActive then checks the badge-specific location rather than the one
            // the user picked.
            ValidateLocation(validationResults);
            ValidatePiecesReceived(validationResults);
            ValidateLocationCompatibleWithInventory(validationResults);
            ValidateLocationIsActive(validationResults);
        }

        private void ValidateLocationIsActive(ICollection<IFailedValidationResult> validationResults)
        {
            // A missing location is not reported here; ValidateLocation reports it when pieces are
            // entered.
            if (Location.IsBusinessObjectNull() || Location.IsActive)
            {
                return;
            }

            validationResults.Add(new FailedValidationResult
            {
                ErrorMessage =
                    string.Format(Resources.HouseWarehouseLocationIsInactiveErrorMessage,
                                  AirWaybillHouse,
                                  Location.Location),
                ErrorType = FailedValidationType.Error,
                RuleName = "WarehouseLocationIsNotActiveRule"
            });
        }

        private void ValidateLocationCompatibleWithInventory(ICollection<IFailedValidationResult> validationResults)
        {
            if (RelatedConsignment.IsBusinessObjectNull() || Location.IsBusinessObjectNull())
            {
                return;
            }

            // Looks up the location with the same name that belongs to the consignment's badge.
            var locationBelongingToBadge =
                Location.PersistenceManager.GetEntity<ErtsWarehouseLocation>(RdbLibrary.
                                                                                 ErtsWarehouseLocationQueries.
                                                                                 GetErtsWarehouseLocationForSpecificBadgeAndLocationName
                                                                                 (RelatedConsignment.Badge,
                                                                                  Location.Location));

            if (!locationBelongingToBadge.IsBusinessObjectNull())
            {
                // Replaces the chosen location with the badge's own entity, so later checks and
                // anyone reading Location see that entity; the name still matches.
                Location = locationBelongingToBadge;
                return;
            }

            validationResults.Add(new FailedValidationResult
                                      {
                                          ErrorMessage =
                                              string.Format(Resources.HouseWarehouseLocationNotValidForShedErrorMessage,
                                                            AirWaybillHouse, Location.Location,
                                                            RelatedConsignment.Badge.Role),
                                          ErrorType = FailedValidationType.Error,
                                          RuleName = "WarehouseLocationNotValidForBadgeRule"
                                      });
        }

        /// <summary>
        /// After the early return in ValidateDataRow, this rule and ValidatePiecesReceived together
        /// require that pieces and location are either both given or both empty.
        /// </summary>
        private void ValidateLocation(ICollection<IFailedValidationResult> validationResults)
        {
            if (PiecesReceived > 0 && Location.IsBusinessObjectNull())
            {
                validationResults.Add(new FailedValidationResult
                                          {
                                              ErrorMessage =
                                                  string.Format(Resources.HouseWarehouseLocationErrorMessage,
                                                                AirWaybillHouse),
                                              RuleName = "MandatoryInventoryReceiptWarehouseLocation",
                                              ErrorType = FailedValidationType.Error
                                          });
            }
        }

        private void ValidatePiecesReceived(ICollection<IFailedValidationResult> validationResults)
        {
            // A location given without pieces is an error, the mirror case of ValidateLocation.
            if (PiecesReceived == 0 && !Location.IsBusinessObjectNull())
            {
                validationResults.Add(new FailedValidationResult
                                          {
                                              ErrorMessage =
                                                  string.Format(Resources.HousePiecesReceivedErrorMessage,
                                                                AirWaybillHouse),
                                              RuleName = "PiecesReceivedGreaterThanZeroValidationRuleName",
                                              ErrorType = FailedValidationType.Error
                                          });
            }
        }

        /// <summary>
        /// Picks the mismatch wording: the split-and-house message when both are set, the
        /// split-only message when only the split is set, and otherwise the house message, even if
        /// the house is empty.
        /// </summary>
        private string GetErrorMessage()
        {
            if (!string.IsNullOrEmpty(AirWaybillSplit) && !string.IsNullOrEmpty(AirWaybillHouse))
            {
                return string.Format(Resources.ConsignmentPiecesMismatchSplitHouseErrorMessage, AirWaybillHouse, AirWaybillSplit);
            }
            if (!string.IsNullOrEmpty(AirWaybillSplit) && string.IsNullOrEmpty(AirWaybillHouse))
            {
                return string.Format(Resources.ConsignmentPiecesMismatchSplitErrorMessage, AirWaybillSplit);
            }
            return string.Format(Resources.ConsignmentPiecesMismatchErrorMessage, AirWaybillHouse);
        }

        public void CheckPiecesMismatch(List<IFailedValidationResult> piecesMismatchResults)
        {
            // Raised as an Alert, not an Error: expected 10, to date 4 and received 7 gives 11 >
            // 10. The constructor default never trips this unless it was clamped; expected 5 with
            // 7 to date defaults to 0, and 0 + 7 > 5 still alerts.
            if (PiecesReceived + PiecesReceivedToDate > PiecesExpected)
            {
                piecesMismatchResults.Add(new FailedValidationResult
                {
                    ErrorMessage = GetErrorMessage(),
                    ErrorType = FailedValidationType.Alert,
                    RuleName = "PiecesReceivedMismatch"
                });
            }
        }
    }
}
