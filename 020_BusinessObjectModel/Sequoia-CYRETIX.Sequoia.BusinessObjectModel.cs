/*
 * Models an NCTS movement entity on top of its data row. Create builds a new movement with audit
 * fields and an initial transit status. Adding consignments or unloading remarks, and deleting a
 * saved movement, each run a set of Check rules through a public Can method. The Can method yields
 * one failed-validation result per broken rule, and the caller throws InvalidOperationException
 * with a message built from those results if any exist. ReplaceDeclaration swaps a declaration for
 * a fresh copy, and RemoveConsignment deletes link rows. Deleting a saved movement is a soft
 * delete: it marks related rows, overwrites the references and sets IsDeleted.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System.Data;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Validation;
    using FensaFen.Common.EntityModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    /// <summary>
    /// Represents an NCTS Movement
    /// </summary>
    [System.Serializable()]
    public sealed class NctsMovement : NctsMovementDataRow, IEditableEntity, ICreationDetails {
        /// <summary>
        /// Backing fields for the three guarantee amount properties; null means no amount has been
        /// set. They are plain fields of this object, so each setter raises OnPropertyChanged
        /// itself.
        /// </summary>
        private System.Nullable<decimal> m_PotentialGuaranteeAmount;
        private System.Nullable<decimal> m_AvailableGuaranteeReferenceAmount;
        private System.Nullable<decimal> m_TotalGuaranteeReferenceAmount; 

        /// <summary>
        /// Passes a null row builder to the public constructor.
        /// </summary>
        private NctsMovement() : 
                this(null) {
        }

        /// <summary>
        /// Hands the DataRowBuilder straight to the NctsMovementDataRow base.
        /// </summary>
        public NctsMovement(System.Data.DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }

        /// <summary>
        /// Gets the NctsMovement
        /// </summary>
        public NctsMovement Self {
            // Returns this same instance, so the movement itself can be reached as a property
            // value.
            get {
                return this;
            }
        }

        /// <summary>
        /// Gets the Guarantee of the Movement.
        /// </summary>
        public MovementGuarantee MovementGuarantee {
            // Returns null in two cases: when the collection is empty, and when every guarantee is
            // flagged IsDeleted, because then FirstOrDefault finds no match. Callers such as
            // Delete must test for null before use.
            get {
                // If no Movement Guarantees exist, return null
                if (!this.MovementGuarantees.Any()) return null;

                // Otherwise select the first item that is not deleted
                return this.MovementGuarantees.DefaultIfEmpty(null)
                    .FirstOrDefault(x => !x.IsDeleted);
            }
        }

        ///<summary>
        ///    Normally inherited from the Movement Reference, or set from the Agent Inventory Item which provided the Reference.
        ///</summary>
        public System.Nullable<decimal> PotentialGuaranteeAmount {
            get {
                return this.m_PotentialGuaranteeAmount;
            }
            set {
                // The string passed to OnPropertyChanged must match the property name exactly, so
                // renaming the property means updating the literal too; the same holds for the two
                // setters below.
                this.m_PotentialGuaranteeAmount = value;
                this.OnPropertyChanged("PotentialGuaranteeAmount");
            }
        }

        ///<summary>
        ///    Only applicable if the Movement Guarantee Reference Type is ISV and the associated Movement Reference has the same CTC amount value.  (if null, refer to AGI unit, else use this value).
        ///</summary>
        public System.Nullable<decimal> TotalGuaranteeReferenceAmount {
            get {
                return this.m_TotalGuaranteeReferenceAmount;
            }
            set {
                this.m_TotalGuaranteeReferenceAmount = value;
                this.OnPropertyChanged("TotalGuaranteeReferenceAmount");
            }
        }

        ///<summary>
        ///    Only applicable when the Movement Guarantee Reference Type is ISV.  This value represents the balance amount left from the Total Guarantee Reference Amount (or in the case where this value is null, will take the balance left from the AGI Unit value).
        ///</summary>
        public System.Nullable<decimal> AvailableGuaranteeReferenceAmount {
            get {
                return this.m_AvailableGuaranteeReferenceAmount;
            }
            set {
                this.m_AvailableGuaranteeReferenceAmount = value;
                this.OnPropertyChanged("AvailableGuaranteeReferenceAmount");
            }
        }


        public override NctsStatus NctsStatus {
            get {
                return base.NctsStatus;
            }
            set {
                base.NctsStatus = value;
                // Each status change clears NctsMovementStatusDescription, so no description from
                // the previous status remains. If a caller sets both, the description must be set
                // after the status or it is wiped.
                this.NctsMovementStatusDescription = null;
            }
        }

        public static NctsMovement Create(PersistenceManager manager) {
            // Create<NctsMovement> supplies the row from the persistence manager, and the lines
            // below fill the audit and status fields before the movement is returned.
            NctsMovement movement = Create<NctsMovement>(manager);

            movement.CreatedOn = DateTime.Now;
            // The logged-in user id is cast to Guid, so this requires a logged-in user. ModifiedOn
            // and ModifiedBy copy the creation values, making a new movement look unmodified.
            movement.CreatedBy = (System.Guid)manager.GetLoggedInUserId();
            movement.ModifiedOn = movement.CreatedOn ;
            movement.ModifiedBy = movement.CreatedBy;
            // Goes through the overridden NctsStatus setter, which also clears the status
            // description. StatusDateTime comes from a separate DateTime.Now call, so it can
            // differ slightly from CreatedOn.
            movement.NctsStatus = NctsStatusDataRow.TransitMovementCreated(manager);
            movement.StatusDateTime = DateTime.Now;
            movement.IsDeleted = false;
            return movement;
        }

        public NctsDeclaration ReplaceDeclaration(NctsDeclaration existingDeclaration) {
            // Precondition: the declaration must belong to this movement; otherwise nothing is
            // created or deleted and InvalidOperationException is thrown.
            if (existingDeclaration.NctsMovement != this) {
                throw new InvalidOperationException(
                    "Declaration is not associated with this Movement");
            }

            // Create a new Declaration linked to the NctsMovement.
            var newDeclaration = Create<NctsDeclaration>(this.PersistenceManager);


            // Create a NctsDeclarationHeader and associate it with the Declaration.
            var newHeader = Create<NctsDeclarationHeader>(this.PersistenceManager);
            // Linking the header to the new declaration comes first, because the copy below
            // reaches the new header through newDeclaration.NctsDeclarationHeader.
            newHeader.NctsDeclaration = newDeclaration;


            // Copy existing values to new objects
            newDeclaration.NctsDeclarationType = existingDeclaration.NctsDeclarationType;
            // The declaration type is copied, but the status is not: the replacement always starts
            // in the DeclarationCreated status, whatever the old declaration's status was.
            newDeclaration.NctsDeclarationStatus =
                NctsDeclarationStatusDataRow.DeclarationCreated(this.PersistenceManager);

            newDeclaration.NctsDeclarationHeader.ProcedureType = existingDeclaration.NctsDeclarationHeader.ProcedureType;

            newDeclaration.DeclarantTradersIdentity = existingDeclaration.DeclarantTradersIdentity;

            // Creator and modifier identities are carried over from the old declaration, while
            // both timestamps are set to the current time.
            newDeclaration.CreatedBy = existingDeclaration.CreatedBy;
            newDeclaration.CreatedOn = DateTime.Now;
            newDeclaration.ModifiedBy = existingDeclaration.ModifiedBy;
            newDeclaration.ModifiedOn = DateTime.Now;

            newHeader.CustomsSubPlace = existingDeclaration.NctsDeclarationHeader.CustomsSubPlace;
            newHeader.AuthorisedLocationOfGoodsCode = existingDeclaration.NctsDeclarationHeader.AuthorisedLocationOfGoodsCode;
            newHeader.AgreedLocationOfGoods = existingDeclaration.NctsDeclarationHeader.AgreedLocationOfGoods;
            newHeader.AgreedLocationOfGoodsCode = existingDeclaration.NctsDeclarationHeader.AgreedLocationOfGoodsCode;
            newHeader.AssociatedProfileDescription = existingDeclaration.NctsDeclarationHeader.AssociatedProfileDescription;

            // Each external reference is recreated as a new row on the new header via
            // AddExternalReference. Only the Reference value is copied, so an old declaration with
            // three references yields three new reference rows.
            foreach (var existingExternalReference
                in existingDeclaration.NctsDeclarationHeader.NctsDeclarationExternalReferences) {
                NctsDeclarationExternalReference newExternalReference =
                    newHeader.AddExternalReference();
                newExternalReference.Reference = existingExternalReference.Reference;
            }


            // The old declaration is deleted only after every value has been read from it and its
            // header. The new declaration is then attached to this movement and returned to the
            // caller.
            existingDeclaration.Delete();

            newDeclaration.NctsMovement = this;

            return newDeclaration;
        }

        /// <summary>
        /// Iterator method: no check runs until the result is enumerated, and at most one result is
        /// yielded.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAddShipment(Shipment shipment) {
            IFailedValidationResult result = this.CheckShipmentNotAlreadyAssociated(shipment);
            if (result != null) yield return result;
        }

        private IFailedValidationResult CheckShipmentNotAlreadyAssociated(Shipment shipment) {
            // Any existing consignment link counts, whichever movement it belongs to, including
            // this one. So adding the same shipment twice to this movement also fails.
            if (shipment.NctsShipmentConsignment.IsNullEntity == false) {

                return new FailedValidationResult {
                    ErrorMessage = Properties.Resources.NctsMovementShipmentAssociatedToAnotherMovementErrorMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ShipmentAlreadyAssociatedRule"
                };
            }

            return null;
        }


        public IEnumerable<IFailedValidationResult> CanAddAgentInventory(AgentInventory agentInventory) {
            IFailedValidationResult result = this.CheckAgentInventoryNotAlreadyAssociated(agentInventory);
            if (result != null) yield return result;
        }

        private IFailedValidationResult CheckAgentInventoryNotAlreadyAssociated(AgentInventory agentInventory) {
            // Same rule as for shipments: an agent inventory already linked to any consignment
            // cannot be added again.
            if (agentInventory.NctsShipmentConsignment.IsNullEntity == false) {
                return new FailedValidationResult {
                    ErrorMessage = Properties.Resources.NctsMovementAgentInventoryAssociatedToAnotherMovementErrorMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "AgentInventoryAlreadyAssociatedRule"
                };
            }

            return null;
        }

        public void AddShipmentConsignment(Shipment shipment) {
            // ToArray runs the lazy rules once. Any result at all, of whatever ErrorType, stops
            // the add.
            var validationResult = this.CanAddShipment(shipment).ToArray();
            if (validationResult.Length > 0) {
                var message = BuildValidationMessage(validationResult);
                throw new InvalidOperationException(message);
            }

            // NctsShipmentConsignment.Create(this) makes the link row for this movement, and the
            // shipment is assigned to it afterwards.
            NctsShipmentConsignment newShipmentConsignment =
                NctsShipmentConsignment.Create(this);
            newShipmentConsignment.Shipment = shipment;
        }

        public void AddAgentInventoryConsignment(AgentInventory agentInventory) {
            var validationResult = this.CanAddAgentInventory(agentInventory).ToArray();
            if (validationResult.Length > 0) {
                var message = BuildValidationMessage(validationResult);
                throw new InvalidOperationException(message);
            }

            // Same link-row pattern as AddShipmentConsignment, except the new row points at the
            // agent inventory instead of a shipment.
            NctsShipmentConsignment newShipmentConsignment =
                NctsShipmentConsignment.Create(this);
            newShipmentConsignment.AgentInventory = agentInventory;
        }

        /// <summary>
        /// Only Shipment and AgentInventory are handled. Any other type, or null, matches neither
        /// is test, so the call does nothing without an error.
        /// </summary>
        public void RemoveConsignment(CYRETIXBusinessObject businessObjectToRemove) {
            if (businessObjectToRemove is Shipment) {
                this.RemoveShipment(businessObjectToRemove as Shipment);
            }
            else if (businessObjectToRemove is AgentInventory) {
                this.RemoveAgentInventory(businessObjectToRemove as AgentInventory);
            }
        }



        private void RemoveShipment(Shipment shipmentToRemove) {
            // Finds the first link row whose Shipment is the given one. If none exists, nothing
            // happens. If several match, only the first is deleted.
            NctsShipmentConsignment linkRow =
                (from linkTable in NctsShipmentConsignments
                 where linkTable.Shipment == shipmentToRemove
                 select linkTable).DefaultIfEmpty(null).FirstOrDefault();

            if (linkRow != null) {
                linkRow.Delete();
            }
        }
        private void RemoveAgentInventory(AgentInventory agentInventoryToRemove) {
            // Mirror of RemoveShipment, matching link rows on AgentInventory instead.
            NctsShipmentConsignment linkRow =
                (from linkTable in NctsShipmentConsignments
                 where linkTable.AgentInventory == agentInventoryToRemove
                 select linkTable).DefaultIfEmpty(null).FirstOrDefault();

            if (linkRow != null) {
                linkRow.Delete();
            }
        }
        /// <summary>
        /// The movement's own validation has one rule, the local reference check.
        /// </summary>
        public override IEnumerable<IFailedValidationResult> ValidateThis() {
            IFailedValidationResult result = this.ValidateLrnSupplied();
            if (result != null) yield return result;
        }

        private IFailedValidationResult ValidateLrnSupplied() {
            // Null or empty fails; a whitespace-only reference passes this check.
            if (!string.IsNullOrEmpty(this.LocalReference)) {
                return null;
            }

            return new FailedValidationResult {
                ErrorMessage = Properties.Resources.NctsMovementLocalReferenceIsMandatoryMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "ValidateLrnSupplied"
            };
        }


        public override IEnumerable<CYRETIX.Sequoia.Common.Validation.IFailedValidationResult> ValidateThis(
            CYRETIX.Sequoia.Common.Validation.FailedValidationType validationType) {
            // Filters the results of ValidateThis() by ErrorType. Its only rule reports Error, so
            // asking for any other type returns an empty sequence.
            return this.ValidateThis().Where(x => x.ErrorType == validationType);
        }

        /// <summary>
        /// Idempotent: if a header already exists it is returned at once, without running the
        /// status check, so a second call never creates a duplicate.
        /// </summary>
        public NctsUnloadingRemarksHeader AddUnloadingRemarks() {
            // If this Movement already has Unloading Remarks, then no need to create another.
            if (!NctsUnloadingRemarksHeader.IsNullEntity) {
                return NctsUnloadingRemarksHeader;
            }

            IFailedValidationResult[] validationResult = CanAddUnloadingRemarks().ToArray();
            if (validationResult.Length > 0) {
                // Cant add Unloading Remarks
                string message = this.BuildValidationMessage(validationResult);
                throw new InvalidOperationException(message);
            }


            // Creates the header for this movement only after the status check passed.
            return NctsUnloadingRemarksHeader.Create(this);
        }

        public IEnumerable<IFailedValidationResult> CanAddUnloadingRemarks() {
            IFailedValidationResult result = this.CheckMovementStatusAllowsUnloadingRemarks();
            if (result != null) yield return result;
        }

        private IFailedValidationResult CheckMovementStatusAllowsUnloadingRemarks() {
            // Unloading remarks are allowed only while the status is the
            // UnloadingPermissionGranted row. A null status, or any other status, gives the error.
            if (!this.NctsStatus.IsNullEntity &&
                this.NctsStatus == NctsStatusDataRow.UnloadingPermissionGranted(this.PersistenceManager))
                return null;

            return new FailedValidationResult {
                ErrorMessage = Sequoia.BusinessObjectModel.Properties.Resources.UnloadingPermissionNotGrantedMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "UnloadingRemarksNotPermittedRule"
            };
        }

        /// <summary>
        /// Both rules are always evaluated, so up to two results can be yielded.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAddDeclaration() {
            IFailedValidationResult result = this.CheckArrival();
            if (result != null) yield return result;

            result = this.CheckMovementTypeAllowsDeclaration();
            if (result != null) yield return result;
        }

        private IFailedValidationResult CheckMovementTypeAllowsDeclaration() {
            // Only MovementType values 0 and 1 allow a declaration; every other value yields the
            // error.
            if (this.MovementType.Equals(0) ||
                this.MovementType.Equals(1))
                return null;

            return new FailedValidationResult {
                ErrorType = FailedValidationType.Error,
                ErrorMessage =
                    Properties.Resources.
                            NctsMovementTypePreventsDeclarationCreationErrorMessage,
                RuleName = "MovementTypePreventsDeclarationRule",
            };
        }

        /// <summary>
        /// Takes the first non-deleted arrival. With none, declarations are not blocked. With one,
        /// a declaration is always blocked, and CheckArrivalStatus only picks which message and
        /// rule name to report.
        /// </summary>
        private IFailedValidationResult CheckArrival() {
            NctsArrival current = this.NctsArrivals
                .Where(x => x.IsDeleted == false)
                .DefaultIfEmpty(null).FirstOrDefault();

            if (current.IsBusinessObjectNull()) return null;

            return this.CheckArrivalStatus(current);
        }

        private IFailedValidationResult CheckArrivalStatus(NctsArrival currentArrival) {
            string errorMessage;
            string errorRuleName;
            // The ArrivalCreated status gets the creation message and rule; every other arrival
            // status gets the submission message and rule.
            if (currentArrival.ArrivalStatus == ArrivalStatusDataRow.ArrivalCreated(this.PersistenceManager)) {
                errorMessage = Properties.Resources.NctsArrivalCreationPreventsDeclarationCreationErrorMessage;
                errorRuleName = "ArrivalCreationPreventsDeclarationRule";
            }
            else {
                errorMessage = Properties.Resources.NctsArrivalSubmissionPreventsDeclarationCreationErrorMessage;
                errorRuleName = "ArrivalSubmissionPreventsDeclarationRule";
            }

            return new FailedValidationResult {
                ErrorMessage = errorMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = errorRuleName
            };
        }

        public IEnumerable<IFailedValidationResult> CanAddArrival() {
            // The declaration status rule runs first, then the movement type rule, and both can
            // yield.
            IFailedValidationResult result = this.CheckDeclarationStatus();
            if (result != null) yield return result;

            result = this.CheckMovementTypeAllowsArrival();
            if (result != null) yield return result;
        }

        /// <summary>
        /// Values 0 and 2 pass straight away. IMPORT (1) and NORMAL (3) pass only if a non-deleted
        /// declaration exists. Any other value fails. For example, type 3 whose declarations are
        /// all deleted gets the error.
        /// </summary>
        private IFailedValidationResult CheckMovementTypeAllowsArrival() {
            if (this.MovementType.Equals(0) ||
                this.MovementType.Equals(2))
                return null;

            const int IMPORT = 1;
            const int NORMAL = 3;
            if (this.MovementType == IMPORT || this.MovementType == NORMAL) {
                if (this.NctsDeclarations.Any(x =>
                                          x.IsDeleted == false &&
                                          !x.IsBusinessObjectNull()))
                    return null;
            }

            return new FailedValidationResult {
                ErrorType = FailedValidationType.Error,
                ErrorMessage =
                    Properties.Resources.
                            NctsMovementTypePreventsArrivalCreationErrorMessage,
                RuleName = "MovementTypePreventsArrivalRule"
            };
        }

        /// <summary>
        /// Only the first non-deleted declaration is checked, and it must be released for transit.
        /// With no such declaration this rule passes and the movement type rule decides alone.
        /// </summary>
        private IFailedValidationResult CheckDeclarationStatus() {
            NctsDeclaration current = this.NctsDeclarations
                .Where(x => x.IsDeleted == false)
                .DefaultIfEmpty(null).FirstOrDefault();
            if (current.IsBusinessObjectNull()) return null;

            return this.CheckStatusOfDeclaration(current);
        }

        private IFailedValidationResult CheckStatusOfDeclaration(NctsDeclaration declaration) {
            // Compares the status with the DeclarationReleasedForTransit row for the declaration's
            // own persistence manager.
            if (declaration.NctsDeclarationStatus ==
                NctsDeclarationStatusDataRow.DeclarationReleasedForTransit(declaration.PersistenceManager))
                return null;

            return new FailedValidationResult {
                ErrorMessage = Properties.Resources.NctsDeclarationStatusPreventsArrivalErrorMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "DeclarationStatusPreventsArrivalRule"
            };
        }


        /// <summary>
        /// All four checks run in order, and every failing one is reported, so the thrown message
        /// in Delete can list several reasons.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanDeleteMovement() {
            IFailedValidationResult result = this.CheckAssociatedConsignments();
            if (result != null) yield return result;

            result = this.CheckAssociatedDeclaration();
            if (result != null) yield return result;

            result = this.CheckAssociatedArrival();
            if (result != null) yield return result;

            result = this.CheckAssociatedUnloadingRemarks();
            if (result != null) yield return result;
        }



        /// <summary>
        /// Any unloading remarks header blocks deletion; unlike the arrival check below, no
        /// IsDeleted flag is consulted.
        /// </summary>
        private IFailedValidationResult CheckAssociatedUnloadingRemarks() {
            if (this.NctsUnloadingRemarksHeader.IsBusinessObjectNull())
                return null;

            return new FailedValidationResult {
                ErrorMessage = Properties.Resources.AssociatedUnloadingRemarksPreventsMovementDeletionErrorMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "AssociatedUnloadingRemarksPreventDeletionRule"
            };
        }

        private IFailedValidationResult CheckAssociatedArrival() {
            // Only non-deleted arrivals block deletion.
            if (!this.NctsArrivals.Any(x => x.IsDeleted == false))
                return null;

            return new FailedValidationResult {
                ErrorMessage = Properties.Resources.AssociatedArrivalPreventsMovementDeletionErrorMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "AssociatedArrivalPreventsDeletionRule"
            };
        }

        private IFailedValidationResult CheckAssociatedDeclaration() {
            // No declarations means no objection. Otherwise every declaration must be deleted or
            // cancelled. For example, one deleted plus one cancelled passes, while a single
            // released declaration blocks.
            if (!this.NctsDeclarations.Any())
                return null;


            if (this.NctsDeclarations.All(
                     x => x.IsDeleted ||
                          x.NctsDeclarationStatus ==
                          NctsDeclarationStatusDataRow.DeclarationCancelled(
                              x.PersistenceManager)))
                return null;

            return new FailedValidationResult {
                ErrorMessage = Properties.Resources.AssociatedDeclarationPreventsMovementDeletionErrorMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "AssociatedDeclarationPreventsDeletionRule"
            };
        }

        private IFailedValidationResult CheckAssociatedConsignments() {
            // Counts every consignment link row, so any link at all blocks deletion until the
            // consignments are removed.
            if (this.NctsShipmentConsignments.Count == 0)
                return null;

            return new FailedValidationResult {
                ErrorMessage = Properties.Resources.AssociatedConsignmentsPreventMovementDeletionErrorMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "AssociatedConsignmentsPreventDeletionRule"
            };
        }

        /// <summary>
        /// A row still in DataRowState.Added goes straight to the base Delete with no validation.
        /// The checks and soft delete below apply only to rows already stored.
        /// </summary>
        public override void Delete() {
            // Check if Adding mode ?
            if (RowState == DataRowState.Added) {
                base.Delete();
            }
            else {
                // Perform validation before deleting so that the movement could be delete
                var validationResults = this.CanDeleteMovement().ToArray();
                // Any failed rule aborts before anything is changed, so a blocked delete leaves
                // the movement and its related rows untouched.
                if (validationResults.Length > 0) {
                    // Cant delete movement
                    string message = this.BuildValidationMessage(validationResults);
                    throw new InvalidOperationException(message);
                }

                // Delete the movement guarantee if exists
                MovementGuarantee movementGuarantee = this.MovementGuarantee;
                // Uses the MovementGuarantee property, so only the first non-deleted guarantee is
                // handled. Its items are deleted, and the guarantee itself is flagged as deleted
                // with a fresh ModifiedOn instead of being removed.
                if (!movementGuarantee.IsBusinessObjectNull())
                {
                    for (int i = 0; i < movementGuarantee.MovementGuaranteeItems.Count; i++)
                    {
                        movementGuarantee.MovementGuaranteeItems[i].Delete();
                    }

                    movementGuarantee.ModifiedOn = DateTime.Now;
                    movementGuarantee.IsDeleted = true;
                }

                // The validation above has already ensured each declaration is either deleted or
                // cancelled, and here the cancelled ones are deleted.
                foreach (var ctsDeclaration in this.NctsDeclarations
                    .Where(x => x.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCancelled(x.PersistenceManager))) {
                    ctsDeclaration.Delete();
                }

                // Remove any references from movement
                this.LocalReference = GenerateNonUsableReference((int)ReferenceType.LocalReference);
                this.MovementReference = GenerateNonUsableReference((int)ReferenceType.MovementReference);
                this.IsDeleted = true;
                this.ModifiedOn = DateTime.Now;
            }
        }




    }
}
