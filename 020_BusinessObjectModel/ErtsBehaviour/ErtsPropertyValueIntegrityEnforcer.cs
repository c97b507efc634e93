/*
 * Guards property changes on an ERTS inventory record by its current inventory status: each Check
 * method either returns, allowing the change, or throws InvalidPropertyValueException naming the
 * field. A record whose status is the null business object is never checked. Most checks defer to
 * CanChangeField, which allows a fixed set of statuses plus two combined rules,
 * CheckNprOnlyConsignment and CheckReleaseStatusesAndSdcCode. The others use narrower status lists
 * or CanChangeFieldForUnidentifedOrSeizedFreight. The carrier code, flight number and flight date
 * checks walk down through child records, so one child in a blocked status rejects the change on
 * the parent.
 */
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    using System;
    using CYRETIX.Common;
    using FensaFen.Persistence;

    internal class ErtsPropertyValueIntegrityEnforcer
    {
        /// <summary>
        /// Checks this record, then each child recursively; the first record in a blocked status
        /// throws and stops the walk.
        /// </summary>
        internal static void CheckCarrierCode(ErtsInventory recordToCheck)
        {
            // With a null-entity status no rule is checked and every change is allowed.
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return; 

            CanChangeField(recordToCheck, "Carrier Code");

            foreach (var childRecord in recordToCheck.ChildErtsInventories)
                CheckCarrierCode(childRecord);
        }

        internal static void CheckFlightNumber(ErtsInventory recordToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return;

            CanChangeField(recordToCheck, "Flight Number");

            foreach (var childRecord in recordToCheck.ChildErtsInventories)
                CheckFlightNumber(childRecord);
        }

        internal static void CheckFlightDate(ErtsInventory recordToCheck)
        {
            // A pre-arrival record returns before the recursion, so its children are not checked
            // either.
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus) || recordToCheck.IsPreArrival) return;

            CanChangeFlightDate(recordToCheck);

            foreach (var childRecord in recordToCheck.ChildErtsInventories)
                CheckFlightDate(childRecord);
        }

        private static void CanChangeFlightDate(ErtsInventory recordToCheck)
        {
            var manager = recordToCheck.PersistenceManager;
            var ertsInventoryStatus = recordToCheck.ErtsInventoryStatus;

            // Uses the same allowed set as CanChangeField minus SplitConsignmentCreated and
            // IntershedTransfer, so the flight date is locked in those two statuses while fields
            // checked by CanChangeField stay editable.
            if (ertsInventoryStatus == ErtsInventoryStatusDataRow.ConsignmentCreated(manager)
                    || ertsInventoryStatus == ErtsInventoryStatusDataRow.ConsignmentSplit(manager)
                        || ertsInventoryStatus == ErtsInventoryStatusDataRow.InventoryError(manager)
                            || ertsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingRenomination(manager)
                                || ertsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(manager)
									|| ertsInventoryStatus == ErtsInventoryStatusDataRow.UnidentifiedFreightAwaitingCreation(manager)
                                        || CheckNprOnlyConsignment(ertsInventoryStatus, recordToCheck, manager)
                                            || CheckReleaseStatusesAndSdcCode(ertsInventoryStatus, recordToCheck, manager))
                return;

            RaiseExceptionIfFieldCanNotBeSet("Flight Date");
        }

        /// <summary>
        /// Uses CanChangeField for this record only; unlike the flight checks it does not walk the
        /// children.
        /// </summary>
        internal static void CheckAirportOfOrigin(ErtsInventory recordToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return;

            CanChangeField(recordToCheck, "Airport Of Origin");
        }

        internal static void CheckAirportOfDestination(ErtsInventory recordToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return; 

            var manager = recordToCheck.PersistenceManager;
            var ertsStatus = recordToCheck.ErtsInventoryStatus;

            // This list is narrower than CanChangeField: ConsignmentSplit, SplitConsignmentCreated
            // and IntershedTransfer all block the destination airport.
            if (ertsStatus == ErtsInventoryStatusDataRow.ConsignmentCreated(manager)
                    || ertsStatus == ErtsInventoryStatusDataRow.AwaitingRenomination(manager)
                        || ertsStatus == ErtsInventoryStatusDataRow.AwaitingCreation(manager)
							|| ertsStatus == ErtsInventoryStatusDataRow.UnidentifiedFreightAwaitingCreation(manager)
                                || ertsStatus == ErtsInventoryStatusDataRow.InventoryError(manager)
                                    || CheckNprOnlyConsignment(ertsStatus, recordToCheck, manager)
                                        || CheckReleaseStatusesAndSdcCode(ertsStatus, recordToCheck, manager))
                return;

            RaiseExceptionIfFieldCanNotBeSet("Airport Of Destination");
        }

        internal static void CheckSdcCode(ErtsInventory recordToCheck, SdcCode newValue)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return;

            // The pre-arrival rule runs first, so a pre-arrival record in AwaitingCreation rejects
            // any code but "T" before the general status check is reached.
            CheckSdcCodeForPrearrival(recordToCheck, newValue);
            CanChangeField(recordToCheck, "Shipment Description Code");
        }

        private static void CheckSdcCodeForPrearrival(ErtsInventory recordToCheck, SdcCode newValue)
        {
            // Applies only to a pre-arrival record in AwaitingCreation. A null-entity new value
            // fails here, as does any code other than "T".
            if (recordToCheck.IsPreArrival && recordToCheck.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(recordToCheck.PersistenceManager))
                if (newValue.IsNullEntity || newValue.Code != "T")
                    throw new InvalidPropertyValueException(string.Format(Properties.Resources.ErtsPropertyValueIntegrityEnforcerPrearrivalSdcCanOnlyBeTonCreationMessage));
        }

        internal static void CheckNumberOfPiecesExpected(ErtsInventory recordToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return;

            var manager = recordToCheck.PersistenceManager;

            // For a basic or house consignment with children, every child must have customs status
            // CX; the first child that doesn't makes this throw.
            if (ConsignmentIsFragmented(recordToCheck, manager))
            {
                foreach (var childRecord in recordToCheck.ChildErtsInventories)
                    if (childRecord.CustomsStatus != CustomsStatusDataRow.CX(recordToCheck.PersistenceManager))
                        RaiseExceptionIfFieldCanNotBeSet("NumberOfPiecesExpected");
            }

            // GoodsDiscrepancy with a customs status other than CX, EC or the null entity blocks
            // the change. Every other case falls to CanChangeField, where GoodsDiscrepancy passes
            // through CheckNprOnlyConsignment for exactly those three customs statuses.
            if (recordToCheck.ErtsInventoryStatus == ErtsInventoryStatusDataRow.GoodsDiscrepancy(manager)
                    && (recordToCheck.CustomsStatus != CustomsStatusDataRow.CX(recordToCheck.PersistenceManager)
                        && recordToCheck.CustomsStatus != CustomsStatusDataRow.EC(recordToCheck.PersistenceManager)
                        && !recordToCheck.CustomsStatus.IsNullEntity))
            {
                RaiseExceptionIfFieldCanNotBeSet("NumberOfPiecesExpected");
            }
            else
            {
                CanChangeField(recordToCheck, "NumberOfPiecesExpected");
            }
        }

        internal static void CheckNumberOfPiecesReceived(ErtsInventory recordToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return;

            var manager = recordToCheck.PersistenceManager;
            var ertsInventoryStatus = recordToCheck.ErtsInventoryStatus;

            // The && terms bind before ||, so the method returns when the status is none of the
            // four listed or is awaiting transmission. AwaitingCreation and
            // UnidentifiedFreightAwaitingCreation are both in the transmission list, so only
            // UnidentifiedFreight and PrearrivalCreated reach the throw.
            if (ertsInventoryStatus != ErtsInventoryStatusDataRow.UnidentifiedFreight(manager)
                    && ertsInventoryStatus != ErtsInventoryStatusDataRow.UnidentifiedFreightAwaitingCreation(manager)
						&& ertsInventoryStatus != ErtsInventoryStatusDataRow.PrearrivalCreated(manager)
							&& ertsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingCreation(manager)
                                || IsErtsInventoryAwaitingTransmission(recordToCheck))
                return;

            RaiseExceptionIfFieldCanNotBeSet("Number Of Pieces Recieved");
        }

        internal static void CheckGrossWeight(ErtsInventory recordToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return;

            CanChangeField(recordToCheck, "Gross Weight");
        }

        internal static void CheckGoodsDescription(ErtsInventory recordToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return;
            
            // A current goods description that trims to a single dot skips the status check; a
            // null description goes on to CanChangeField.
            if(recordToCheck.GoodsDescription != null && 
				recordToCheck.GoodsDescription.Trim() == ".")
				return;
				
			CanChangeField(recordToCheck, "Goods Description");
		}

        internal static void CheckNominatedAgent(ErtsInventory recordToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return;

            CanChangeField(recordToCheck, "Nominated Agent");
        }

        /// <summary>
        /// Status 2 indicator, consol reference and release note comments share the narrower rule
        /// in CanChangeFieldForUnidentifedOrSeizedFreight.
        /// </summary>
        internal static void CheckStatus2Indicator(ErtsInventory recordToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return;

            CanChangeFieldForUnidentifedOrSeizedFreight(recordToCheck, "Status 2 Indicator");
        }

        internal static void CheckTransportMode(ErtsInventory recordToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return;

            var manager = recordToCheck.PersistenceManager;
            var ertsInventoryStatus = recordToCheck.ErtsInventoryStatus;

            // Unlike the other checks, this one lists blocked statuses rather than allowed ones:
            // only the two unidentified-freight statuses throw, and every other status is allowed.
            if (ertsInventoryStatus != ErtsInventoryStatusDataRow.UnidentifiedFreight(manager)
                    && ertsInventoryStatus != ErtsInventoryStatusDataRow.UnidentifiedFreightAwaitingCreation(manager))
                return;

            RaiseExceptionIfFieldCanNotBeSet("Transport Mode");
        }

        internal static void CheckConsolReference(ErtsInventory recordToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return;

            CanChangeFieldForUnidentifedOrSeizedFreight(recordToCheck, "Consol Reference");
        }

        internal static void CheckReleaseNoteComments(ErtsInventory recordToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.ErtsInventoryStatus)) return;

            CanChangeFieldForUnidentifedOrSeizedFreight(recordToCheck, "Release Note Comments");
        }

        internal static bool ConsignmentIsFragmented(ErtsInventory ertsInventory, PersistenceManager manager)
        {
            // A basic or house consignment counts as fragmented only when it has children; a
            // master consignment with children does not count.
            return (ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(manager)
                   || ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(manager))
                    && ertsInventory.HasChildren;
        }

        public static void CanChangeField(ErtsInventory ertsInventory, string fieldName)
        {
            // The change is allowed when the status is in the listed set or passes either combined
            // rule. The null-entity status is filtered out by the Check methods before they call
            // this.
            if (fieldName == null) throw new ArgumentNullException("fieldName");

            var manager = ertsInventory.PersistenceManager;
            var status = ertsInventory.ErtsInventoryStatus;

            if (status == ErtsInventoryStatusDataRow.ConsignmentCreated(manager)
                   || status == ErtsInventoryStatusDataRow.ConsignmentSplit(manager)
                       || status == ErtsInventoryStatusDataRow.InventoryError(manager)
                           || status == ErtsInventoryStatusDataRow.AwaitingRenomination(manager)
                               || status == ErtsInventoryStatusDataRow.AwaitingCreation(manager)
                                   || status == ErtsInventoryStatusDataRow.SplitConsignmentCreated(manager)
									   || status == ErtsInventoryStatusDataRow.UnidentifiedFreightAwaitingCreation(manager)
										   || status == ErtsInventoryStatusDataRow.IntershedTransfer(manager)
                                               || CheckNprOnlyConsignment(status, ertsInventory, manager)
                                                   || CheckReleaseStatusesAndSdcCode(status, ertsInventory, manager))

                return;

            RaiseExceptionIfFieldCanNotBeSet(fieldName);
        }

        private static bool CheckNprOnlyConsignment(ErtsInventoryStatus status, ErtsInventory inventory, PersistenceManager manager)
        {
            // True only for GoodsDiscrepancy when the customs status is CX, EC or the null entity;
            // any other customs status leaves GoodsDiscrepancy locked.
            return status == ErtsInventoryStatusDataRow.GoodsDiscrepancy(manager)
                    && (inventory.CustomsStatus == CustomsStatusDataRow.CX(manager)
                        || inventory.CustomsStatus.IsNullEntity
                        || inventory.CustomsStatus == CustomsStatusDataRow.EC(manager));
        }

        public static void CanChangeFieldForUnidentifedOrSeizedFreight(ErtsInventory ertsInventory, string fieldName)
        {
            if (fieldName == null) throw new ArgumentNullException("fieldName"); 

            var manager = ertsInventory.PersistenceManager;
            var status = ertsInventory.ErtsInventoryStatus;

            // && binds before ||, so the method returns for any status outside the four listed,
            // and for UnidentifiedFreightAwaitingCreation or any awaiting-transmission status,
            // which covers AwaitingCreation. Traced through, only UnidentifiedFreight and
            // ConsignmentSeizedDestroyedOrRetainedByCustoms reach the throw.
            if (status != ErtsInventoryStatusDataRow.UnidentifiedFreight(manager)
                    && status != ErtsInventoryStatusDataRow.UnidentifiedFreightAwaitingCreation(manager)
                        && status != ErtsInventoryStatusDataRow.AwaitingCreation(manager)
                            && status != ErtsInventoryStatusDataRow.ConsignmentSeizedDestroyedOrRetainedByCustoms(manager)
                                || (status == ErtsInventoryStatusDataRow.UnidentifiedFreightAwaitingCreation(manager)
                                    || IsErtsInventoryAwaitingTransmission(ertsInventory)))
                
                return;

            RaiseExceptionIfFieldCanNotBeSet(fieldName);
        }

        protected static bool CheckReleaseStatusesAndSdcCode(ErtsInventoryStatus status, ErtsInventory ertsInventory, PersistenceManager manager)
        {
            // Needs both a released status and an SDC code that trims to "E" or "C"; a released
            // record with any other code is not made editable by this rule.
            return (
                        status == ErtsInventoryStatusDataRow.ConsignmentReleased(manager)
                            || status == ErtsInventoryStatusDataRow.ConsignmentReleaseAndAwaitingPartDelivery(manager)
                                || status == ErtsInventoryStatusDataRow.ConsignmentReleasedAndAwaitingDelivery(manager)
                    )
                        && (ertsInventory.SdcCode.Code.Trim() == "E" || ertsInventory.SdcCode.Code.Trim() == "C");
        }

        private static bool IsErtsInventoryAwaitingTransmission(ErtsInventory recordToCheck)
        {
            var manager = recordToCheck.PersistenceManager;

            // Groups AwaitingCreation and the amendment, split and deletion awaiting statuses with
            // UnidentifiedFreightAwaitingCreation. CheckNumberOfPiecesReceived and
            // CanChangeFieldForUnidentifedOrSeizedFreight let any of these through.
            return recordToCheck.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(manager)
                   || recordToCheck.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingAmendment(manager)
                   || recordToCheck.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreationAndSplit(manager)
                   || recordToCheck.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingSplit(manager)
                   || recordToCheck.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingSplitDeletion(manager)
                   || recordToCheck.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingDeletion(manager)
                   || recordToCheck.ErtsInventoryStatus == ErtsInventoryStatusDataRow.UnidentifiedFreightAwaitingCreation(manager);
        }

        private static void RaiseExceptionIfFieldCanNotBeSet(string fieldName)
        {
            // Always throws. This fixed English message names the field, while the pre-arrival
            // check uses a resource string instead.
            throw new InvalidPropertyValueException(string.Format("The current status prevents setting {0} data", fieldName));
        }
    }
}
