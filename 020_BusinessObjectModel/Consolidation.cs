/*
 * Represents a consolidation, a data row that groups shipments under one master movement, and adds
 * creation, derived values, state changes and validation on top of the generated row. New
 * instances come only through the static Create factory, which fills state, audit fields and a
 * reference number. Several property setters have side effects: setting the state stamps its time,
 * setting the master document may rewrite the Master UCR, and changing the delivery destination
 * clears the shed. The rule sets (ValidateThis, CanDelete, CanAddShipment,
 * CheckValidConsolidationToLink and the finalisation validators) each produce failed validation
 * results rather than throwing, and Delete is the one caller that turns failures into an
 * exception.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Resources;

using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.ConsolidationFinalisationValidation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Consolidation entity built on the generated ConsolidationDataRow, so every property it reads
    /// or writes is backed by a column or relation of the underlying data row and tracked through
    /// the row's persistence manager.
    /// </summary>
    [Serializable]
    public sealed class Consolidation : ConsolidationDataRow, IEditableEntity, ICreationDetails
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor chained to the row-builder constructor with null; it is
        /// private, so callers outside the class go through Create or the data layer.
        /// </summary>
        private Consolidation()
            : this(null)
        {
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="Consolidation"/> class.
        /// </summary>
        /// <param name="pRowBuilder">The p row builder.</param>
        public Consolidation(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Derived carrier identifier: the air carrier's Code when an air carrier is set, otherwise
        /// the ocean carrier's Name, otherwise an empty string. ValidateCarrierDetails treats the
        /// empty result as a missing carrier.
        /// </summary>
        public string CarrierCode
        {
            get
            {
                if (!BusinessObjectFunctions.IsBusinessObjectNull(AirCarrier))
                {
                    return AirCarrier.Code;
                }

                if (!BusinessObjectFunctions.IsBusinessObjectNull(OceanCarrier))
                {
                    return OceanCarrier.Name;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Overridden so that every state change also records the moment of the change in
        /// ConsolidationStateDateTime, including the initial state set in Create and the change
        /// made by UnfinaliseConsolidation.
        /// </summary>
        public override ConsolidationState ConsolidationState
        {
            get
            {
                return base.ConsolidationState;
            }

            set
            {
                base.ConsolidationState = value;
                ConsolidationStateDateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Overridden so that assigning a master document may rewrite MasterUcr; the category must
        /// already be set when the document is assigned, because AutoPopulateMucrFromMasterDocument
        /// checks the category at that moment.
        /// </summary>
        public override string MasterDocument
        {
            get
            {
                return base.MasterDocument;
            }

            set
            {
                base.MasterDocument = value;
                AutoPopulateMucrFromMasterDocument();
            }
        }

        /// <summary>
        /// Returns the instance itself, for callers that need the whole object as a property value.
        /// </summary>
        public Consolidation Self
        {
            get
            {
                return this;
            }
        }

        public override UnLocation DeliveryDestinationUnLocation
        {
            get
            {
                return base.DeliveryDestinationUnLocation;
            }

            // Compares against the current value before assigning it, so the shed is reset only
            // when the location actually changes; assigning the same location keeps the shed.
            set
            {
                if (DeliveryDestinationUnLocation != value)
                {
                    // A shed belongs to a location, so a new location clears the shed to the
                    // persistence manager's null entity rather than to a C# null.
                    DeliveryDestinationShed = base.PersistenceManager.GetNullEntity<Shed>();
                }

                base.DeliveryDestinationUnLocation = value;

                // The delivery date is defaulted to now only when no date is set yet; an existing
                // date is kept when the location changes.
                if (!DeliveryDestinationDate.HasValue)
                {
                    DeliveryDestinationDate = DateTime.Now;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills AirCarrier from a three-character air waybill prefix, but only for an air export
        /// consolidation that has no air carrier yet; any other case returns without a change.
        /// </summary>
        public void DefaultCarrierCodeFromAirWaybillPrefix(string prefix)
        {
            if (string.IsNullOrEmpty(prefix)
                || prefix.Length != 3
                || !BusinessObjectFunctions.IsBusinessObjectNull(AirCarrier)
                || BusinessObjectFunctions.IsBusinessObjectNull(ConsolidationType)
                || ConsolidationType != ConsolidationTypeDataRow.AirExport(PersistenceManager))
            {
                return;
            }

            // Looks up carriers for the prefix; only an exact single match is used, so zero or
            // several matches leave AirCarrier unset rather than guessing.
            var carriers = PersistenceManager.GetEntities<AirCarrier>(RdbQueryLibrary.GetCarrierForAirWaybillPrefix(prefix));

            if (carriers.Count == 1)
            {
                AirCarrier = carriers[0];
            }           
        }

        /// <summary>
        /// Public factory that dispatches on the runtime type of the source: a Shipment or a
        /// ConsolidationType. Null throws ArgumentNullException and any other type throws
        /// ArgumentException naming that type.
        /// </summary>
        public static Consolidation Create(PersistenceManager persistenceManager, object objectToCreateFrom)
        {
            if (objectToCreateFrom == null)
            {
                throw new ArgumentNullException("objectToCreateFrom");
            }

            if (objectToCreateFrom is Shipment)
            {
                return CreateFromShipment(persistenceManager, objectToCreateFrom as Shipment);
            }

            if (objectToCreateFrom is ConsolidationType)
            {
                return CreateFromConsolidationType(persistenceManager, objectToCreateFrom as ConsolidationType);
            }

            throw new ArgumentException(String.Format(Properties.Resources.ConsolidationCreateFromUnexpectedObjectTypeMessage, objectToCreateFrom.GetType()), "objectToCreateFrom");
        }

        /// <summary>
        /// Derives the consolidation type from the shipment type (air export maps to air export,
        /// ocean export to ocean export) and throws for any other shipment type before anything is
        /// created.
        /// </summary>
        private static Consolidation CreateFromShipment(PersistenceManager persistenceManager, Shipment shipment)
        {
            ConsolidationType consolidationType;
            if (shipment.ShipmentType == ShipmentTypeDataRow.AirExport(shipment.PersistenceManager))
            {
                consolidationType = ConsolidationTypeDataRow.AirExport(persistenceManager);
            }
            else if (shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(shipment.PersistenceManager))
            {
                consolidationType = ConsolidationTypeDataRow.OceanExport(persistenceManager);
            }
            else
            {
                throw new ArgumentException(Properties.Resources.ConsolidationCreateFromUnexpectedShipmentTypeMessage, "shipment");
            }

            Consolidation consolidation = CreateFromConsolidationType(persistenceManager, consolidationType);
            // Links the shipment to the new consolidation as part of creation, so the caller gets
            // back a consolidation that already holds this shipment.
            shipment.Consolidation = consolidation;

            return consolidation;
        }

        private static Consolidation CreateFromConsolidationType(PersistenceManager persistenceManager, ConsolidationType consolidationType)
        {
            // Goes through the private Create so the state, audit fields and reference number are
            // filled before the type is assigned.
            Consolidation consolidation = Create(persistenceManager);
            consolidation.ConsolidationType = consolidationType;

            return consolidation;
        }

        /// <summary>
        /// Base creation path shared by both public routes: creates the row, sets the created
        /// state, audit fields and the next reference number.
        /// </summary>
        private static Consolidation Create(PersistenceManager persistenceManager)
        {
            Consolidation consolidation = Create<Consolidation>(persistenceManager);
            // Uses the ConsolidationState setter, so ConsolidationStateDateTime is stamped at
            // creation as well.
            consolidation.ConsolidationState = ConsolidationStateDataRow.ConsolidationCreated(persistenceManager);
            consolidation.CreatedOn = DateTime.Now;
            consolidation.CreatedBy = persistenceManager.GetLoggedInUserId();
            // ModifiedOn copies CreatedOn so the two audit times are identical on a new record
            // rather than differing by the time between two clock reads.
            consolidation.ModifiedOn = consolidation.CreatedOn;
            consolidation.ModifiedBy = persistenceManager.GetLoggedInUserId();

            var library = new StoredProcedureLibrary();
            // The reference number comes from a stored procedure call, so every Create makes a
            // round trip to the database.
            consolidation.ConsolidationReference = library.GetNextReferenceNumber(persistenceManager, ReferenceNumberType.Consolidation);

            return consolidation;
        }

        /// <summary>
        /// Deletes in two ways: a row that was only added and never saved is removed from the data
        /// set outright, while a saved row is soft-deleted by setting IsDeleted after passing
        /// CanDelete.
        /// </summary>
        public override void Delete()
        {
            if (this.RowState == DataRowState.Added)
            {
                base.Delete();
                return;
            }

            // Any CanDelete failure aborts the delete with an InvalidOperationException whose
            // message is built from all the failures; on success only the flag and ModifiedOn
            // change.
            IEnumerable<IFailedValidationResult> validationResults = this.CanDelete();
            if (validationResults.Count() > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(validationResults));
            }

            this.IsDeleted = true;
            this.ModifiedOn = DateTime.Now;
        }

        /// <summary>
        /// To prevent consolidation being deleted when they have been finalised or have shipments assiciated to them
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IFailedValidationResult> CanDelete()
        {
            // Lazy iterator, so the checks run only when the caller enumerates; both rules can
            // fail and both results are yielded in this order.
            if (this.ConsolidationState == ConsolidationStateDataRow.FinalisationInProgress(this.PersistenceManager)
                 || this.ConsolidationState == ConsolidationStateDataRow.ConsolidationFinalised(this.PersistenceManager))
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.ConsolidationCanNotBeDeletedIfFinalisedMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ConsolidationCanNotBeDeletedIfFinalised"
                };
            }

            // Shipments flagged as pending disassociation do not count as linked, so a
            // consolidation whose only shipments are being removed can still be deleted.
            if (Shipments.Where(shipment => !shipment.IsPendingDisassociation).Count() > 0)
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.ConsolidationCanNotBeDeletedIfLinkedToShipmentMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ConsolidationCanNotBeDeletedIfLinkedToShipment"
                };
            }
        }

        /// <summary>
        /// Builds a finalisation result list from the job-status check first, then the rules of the
        /// ConsolidationFinalisationController singleton run at error level, so job problems appear
        /// ahead of controller rule results.
        /// </summary>
        public IEnumerable<IFailedValidationResult> ValidateForFinalisation()
        {
            var validationResults = new List<IFailedValidationResult>();

            ValidateJobsFinalisationStatus(validationResults);
            validationResults.AddRange(ConsolidationFinalisationController.Instance.Validate(this, FailedValidationType.Error));

            return validationResults;
        }

        /// <summary>
        /// Collects the jobs of every shipment that is neither deleted nor pending disassociation,
        /// skipping deleted jobs, and asks each job for its finalisation status.
        /// </summary>
        private void ValidateJobsFinalisationStatus(List<IFailedValidationResult> validationResults)
        {
            var jobs =
                Shipments
                    .Where(shipment => !shipment.IsDeleted && !shipment.IsPendingDisassociation)
                    .SelectMany(shipment => shipment.JobHeaders, (shipment, job) => new { shipment, job })
                    .Where(c => !c.job.IsDeleted)
                    .Select(c => c.job)
                    .ToArray();

            // A job fails only when its status is neither the enum default nor DepOk, so a default
            // status is treated like DepOk and passes; each failing job adds one error naming its
            // job reference.
            validationResults.AddRange(
                jobs.Select(jobHeader => new { jobHeader, finalisationStatus = jobHeader.DetermineFinalisationStatus() })
                    .Where(c => c.finalisationStatus != default(JobHeaderFinalisationStatus)
                        && c.finalisationStatus != JobHeaderFinalisationStatus.DepOk)
                    .Select(c => new FailedValidationResult
                                {
                                    ErrorMessage = string.Format(Properties.Resources.ConsolidationAssociatedJobIsNotInFinalisableStateRuleMessage, c.jobHeader.JobReference),
                                    ErrorType = FailedValidationType.Error,
                                    RuleName = "JobNotInFinalisableStateRule"
                                }).Cast<IFailedValidationResult>());
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            // Parameterless overload that delegates with the default FailedValidationType.
            return ValidateThis(default(FailedValidationType));
        }

        /// <summary>
        /// Runs the field rules in a fixed order and yields each failure as it is found; the
        /// iterator is lazy, so nothing is checked until the result is enumerated and the results
        /// appear in this order.
        /// </summary>
        public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
        {
            var tempResult = CheckConsolidationCategoryPopulated();
            if (tempResult != null)
            {
                yield return tempResult;
            }

            tempResult = CheckOriginDoesNotMatchDestination();
            if (tempResult != null)
            {
                yield return tempResult;
            }

            tempResult = CheckCloseOutDateNotLaterThanDepartureDate();
            if (tempResult != null)
            {
                yield return tempResult;
            }

            tempResult = CheckDepartureDateNotModifedToDateInPast();
            if (tempResult != null)
            {
                yield return tempResult;
            }

            tempResult = CheckMasterUcrIsInValidFormat();
            if (tempResult != null)
            {
                yield return tempResult;
            }

            // The shipment rule runs once per shipment, so several shipments can each add their
            // own error.
            foreach (var shipment in Shipments)
            {
                tempResult = CheckEcStatusShipmentNotAssociatedToNonEcStatusConsolidation(shipment);
                if (tempResult != null)
                {
                    yield return tempResult;
                }
            }
        }

        /// <summary>
        /// The Master UCR must be in one of the following formats;
        /// 
        /// "A:" followed by three letters or three digits and eight digits; or
        /// 
        /// "C:" followed by three letters, three letters or digits and up to 27 further characters; or
        /// 
        /// "GB/" followed by up to 32 characters.
        /// </summary>
        /// <returns></returns>
        private IFailedValidationResult CheckMasterUcrIsInValidFormat()
        {
            // An empty Master UCR is allowed here; whether it is required is decided separately by
            // ValidateMasterUcr during finalisation.
            if (string.IsNullOrEmpty(MasterUcr))
            {
                return null;
            }

            // Anchored pattern with three alternatives matching the summary above; letters must be
            // upper case. For example "A:ABC12345678" and "GB/XYZ-1" pass, while "A:ABC1234567"
            // (seven digits) fails.
            if (RegexLibrary.TestValid("^(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[A-Z]{3}([A-Z0-9]{3})([A-Z0-9\\-\\(\\)]{0,27})|(GB/[A-Z0-9\\-\\(\\)]{1,32}))$", MasterUcr))
            {
                return null;
            }
            return new FailedValidationResult
                   {
                       ErrorMessage = Properties.Resources.MasterUcrValidFormatRuleMessage,
                       ErrorType = FailedValidationType.Error,
                       RuleName = "CheckMasterUcrIsInValidFormatRule"
                   };
        }

        /// <summary>
        /// Flags a shipment that has a job with the C community transit status when the
        /// consolidation itself is not an EC status consolidation; shipments pending disassociation
        /// are skipped.
        /// </summary>
        private IFailedValidationResult CheckEcStatusShipmentNotAssociatedToNonEcStatusConsolidation(Shipment shipment)
        {
            if (shipment.IsPendingDisassociation)
            {
                return null;
            }

            // With either location missing the EC status of the consolidation cannot be judged, so
            // the rule passes rather than reporting.
            if (BusinessObjectFunctions.IsBusinessObjectNull(OriginUnLocation) || BusinessObjectFunctions.IsBusinessObjectNull(DestinationUnLocation) || IsEcStatusConsolidation())
            {
                return null;
            }

            if (!shipment.JobHeaders.Where(job => job.CommunityTransitStatus == CommunityTransitDataRow.C(PersistenceManager)).Any())
            {
                return null;
            }

            return new FailedValidationResult
                   {
                       ErrorMessage = string.Format(Properties.Resources.ConsolidationHouseXLinkedToEcStatusJobRuleMessage, shipment.House),
                       ErrorType = FailedValidationType.Error,
                       RuleName = "CheckEcStatusShipmentNotAssociatedToNonEcStatusConsolidationRule"
                   };
        }

        /// <summary>
        /// True only when both origin and destination countries belong to the country group named
        /// EU; a missing location counts as outside.
        /// </summary>
        internal bool IsEcStatusConsolidation()
        {
            return CheckOriginWithinEc() && CheckDestinationWithinEc();
        }

        private bool CheckDestinationWithinEc()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(DestinationUnLocation))
            {
                return false;
            }

            // Matches the group by its name string exactly, so a group with different spelling or
            // case is not treated as EU.
            var countryGroupMembership = DestinationUnLocation.Country.CountryGroupMemberships.Where(countryGroupMembershp => countryGroupMembershp.CountryGroup.CountryGroupName == "EU");
            return countryGroupMembership.Any();
        }

        private bool CheckOriginWithinEc()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(OriginUnLocation))
            {
                return false;
            }

            var countryGroupMembership = OriginUnLocation.Country.CountryGroupMemberships.Where(countryGroupMembershp => countryGroupMembershp.CountryGroup.CountryGroupName == "EU");
            return countryGroupMembership.Any();
        }

        private IFailedValidationResult CheckCloseOutDateNotLaterThanDepartureDate()
        {
            // Compares calendar dates only, and either date missing passes; a close-out at 23:00
            // and a departure at 01:00 on the same day pass, while a close-out one day after
            // departure fails.
            if (!CloseOutDateTime.HasValue || !DepartureDate.HasValue || CloseOutDateTime.Value.Date <= DepartureDate.Value.Date)
            {
                return null;
            }
            return new FailedValidationResult
            {
                ErrorType = FailedValidationType.Error,
                ErrorMessage = Properties.Resources.ConsolidationCheckCloseOutDateNotLaterThanDepartureDateRuleMessage,
                RuleName = "CheckCloseOutDateNotLaterThanDepartureDate"
            };
        }

        private IFailedValidationResult CheckOriginDoesNotMatchDestination()
        {
            // Fails only when both locations are set and are the same location; a missing location
            // on either side passes.
            if (BusinessObjectFunctions.IsBusinessObjectNull(OriginUnLocation) || BusinessObjectFunctions.IsBusinessObjectNull(DestinationUnLocation) || OriginUnLocation != DestinationUnLocation)
            {
                return null;
            }
            return new FailedValidationResult
            {
                ErrorType = FailedValidationType.Error,
                ErrorMessage = Properties.Resources.ConsolidationCheckOriginDoesNotMatchDestinationRuleMessage,
                RuleName = "CheckOriginDoesNotMatchDestination"
            };

        }

        private IFailedValidationResult CheckConsolidationCategoryPopulated()
        {
            // The category counts as missing when it is the business null entity, as checked by
            // IsBusinessObjectNull.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(ConsolidationCategory))
            {
                return null;
            }
            return new FailedValidationResult
            {
                ErrorType = FailedValidationType.Error,
                ErrorMessage = Properties.Resources.ConsolidationCheckConsolidationCategoryPopulatedRuleMessage,
                RuleName = "CheckConsolidationCategoryPopulated"
            };
        }

        /// <summary>
        /// Allows a departure date in the past when it has not been changed since the row was
        /// loaded, but not a new or changed date in the past.
        /// </summary>
        private IFailedValidationResult CheckDepartureDateNotModifedToDateInPast()
        {
            if (!DepartureDate.HasValue)
            {
                return null;
            }

            DateTime? originalDepartureDate = null;
            try
            {
                // Reads the value the row held when it was loaded; a row with no original version,
                // such as a newly added one, throws here and the date stays null.
                originalDepartureDate = (DateTime?)this[DepartureDateColumn, DataRowVersion.Original];
            } 
            catch (Exception) {}

            if (!originalDepartureDate.HasValue)
            {
                // No original date means a new row or a date set for the first time, so the new
                // date must not be in the past.
                return CheckDepartureDateNotDateInPast();
            }

            // Unchanged date passes even if it now lies in the past. Example: loaded with the 1st,
            // today the 5th: unchanged passes, changed to the 3rd fails, changed to the 5th
            // passes.
            if (originalDepartureDate.Value == DepartureDate.Value)
            {
                return null;
            }

            return CheckDepartureDateNotDateInPast();
        }

        private IFailedValidationResult CheckDepartureDateNotDateInPast()
        {
            // Date-only comparison with the local clock, so a departure earlier today still counts
            // as today and passes.
            if (DepartureDate.Value.Date >= DateTime.Now.Date)
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorType = FailedValidationType.Error,
                ErrorMessage = Properties.Resources.ConsolidationCheckDepartureDateNotModifedToDateInPastRuleMessage,
                RuleName = "CheckDepartureDateNotModifedToDateInPast"
            };
        }

        /// <summary>
        /// Lazy check that blocks adding shipments to a consolidation that is finalised or in
        /// finalisation; at most one of the two can fail, since the state holds one value.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAddShipment()
        {
            var finalisedResult = CheckFinalisedConsolidationState();
            if (finalisedResult != null)
            {
                yield return finalisedResult;
            }

            var finalisingResult = CheckFinalisingConsolidationState();
            if (finalisingResult != null)
            {
                yield return finalisingResult;
            }
        }

        private IFailedValidationResult CheckFinalisedConsolidationState()
        {
            if (ConsolidationState != ConsolidationStateDataRow.ConsolidationFinalised(PersistenceManager))
            {
                return null;
            }

            return new FailedValidationResult
                       {
                           ErrorType = FailedValidationType.Error,
                           ErrorMessage = Properties.Resources.ConsolidationFinalisedErrorMessage,
                           RuleName = "CheckFinalisedConsolidationState"
                       };
        }

        private IFailedValidationResult CheckFinalisingConsolidationState()
        {
            if (ConsolidationState != ConsolidationStateDataRow.FinalisationInProgress(PersistenceManager))
            {
                return null;
            }

            return new FailedValidationResult
                       {
                           ErrorType = FailedValidationType.Error,
                           ErrorMessage = Properties.Resources.ConsolidationFinalisingErrorMessage,
                           RuleName = "CheckFinalisingConsolidationState"
                       };
        }

        /// <summary>
        /// Check shipment can be linked to consolidation.
        /// </summary>
        /// <param name="shipment">The shipment.</param>
        /// <returns></returns>
        public IEnumerable<IFailedValidationResult> CheckValidConsolidationToLink(Shipment shipment)
        {
            // Yields at most one result, from the EU port rule.
            var euPortsResult = CheckEuPorts(shipment);
            if (euPortsResult != null) 
            { 
                yield return euPortsResult; 
            }
        }

        private IFailedValidationResult CheckEuPorts(Shipment shipment)
        {
            ////return null if there are no jobs. Not able to run this validation check
            if (shipment.JobHeaders.Count == 0)
            {
                return null;
            }

            // Only the first job's transit status is examined; if it is not the C status the link
            // is allowed without looking at the locations.
            if (shipment.JobHeaders[0].CommunityTransitStatus != CommunityTransitDataRow.C(shipment.PersistenceManager))
            {
                return null;
            }

            // One EU end is enough: the rule fails only when neither the origin nor the
            // destination country is a member of the EU group.
            if (OriginUnLocation.Country.IsMemberOfCountryGroup("EU")
                || DestinationUnLocation.Country.IsMemberOfCountryGroup("EU"))
            {
                return null;
            }

            return
                new FailedValidationResult
                    {
                        ErrorType = FailedValidationType.Error,
                        ErrorMessage = Properties.Resources.ConsolidationCheckEuPortsErrorMessage,
                        RuleName = "CheckEuPorts"
                    };
        }

        private void AutoPopulateMucrFromMasterDocument()
        {
            // Only master air waybill and coload master house air waybill categories derive the
            // Master UCR; other categories keep whatever Master UCR they have.
            if (ConsolidationCategory != ConsolidationCategoryDataRow.MasterAirWaybill(PersistenceManager)
                && ConsolidationCategory != ConsolidationCategoryDataRow.ColoadMasterHouseAirWaybill(PersistenceManager))
            {
                return;
            }

            // A document of three letters or digits, a hyphen and eight digits becomes "A:" plus
            // the prefix and the digits, skipping the hyphen at index 3: "ABC-12345678" gives
            // "A:ABC12345678". Any other document clears MasterUcr to empty.
            MasterUcr = RegexLibrary.TestValid("^([A-Za-z]{3}|[0-9]{3})-[0-9]{8}$", MasterDocument)
                    ? string.Format("A:{0}{1}", MasterDocument.Substring(0, 3), MasterDocument.Substring(4, 8))
                    : string.Empty;
        }

        /// <summary>
        /// Additional mandatory validations to be performed by Air Export and Ocean Export 
        /// on consolidation prior finalisation process is being initiated.
        /// </summary>
        /// <returns>Returns Failed validation results.</returns>
        public IEnumerable<IFailedValidationResult> ValidatePriorToFinalisationInFallback()
        {
            // Fallback variant of the finalisation checks: it replaces the declaration-association
            // rule with per-shipment offline declaration and authorisation reference checks, and
            // does not apply the Master UCR mandatory rule.
            var validationResults = new List<IFailedValidationResult>();

            ValidateShipments(validationResults);
            ValidateShipmentsInFallbackMode(validationResults);
            ValidateMasterDocument(validationResults);
            ValidateHouseDocument(validationResults);
            ValidateCarrierDetails(validationResults);

            return validationResults;
        }

        private void ValidateShipmentsInFallbackMode(IList<IFailedValidationResult> validationResults)
        {
            // Each shipment appends its own results to the shared list, so errors are grouped by
            // shipment in collection order.
            foreach (var shipment in Shipments)
            {
                shipment.ValidateOfflineDeclarations(validationResults);
                shipment.ValidateJobsForAuthorisationReference(validationResults);
            }
        }
        /// <summary>
        /// Additional mandatory validations to be performed by Air Export and Ocean Export
        /// on consolidation prior finalisation process is being initiated.
        /// </summary>
        /// <returns>Returns Failed validation results.</returns>
        public IEnumerable<IFailedValidationResult> ValidatePriorToFinalisation()
        {
            // Runs the finalisation checks in this order into one list; each helper appends only
            // its own failures and none stops the others, so all problems are reported together.
            var validationResults = new List<IFailedValidationResult>();

            ValidateShipments(validationResults);
            ValidateShipmentsAssociatedToDeclarations(validationResults);
            ValidateMasterDocument(validationResults);
            ValidateHouseDocument(validationResults);
            ValidateCarrierDetails(validationResults);
            ValidateMasterUcr(validationResults);

            return validationResults;
        }

        private void ValidateMasterUcr(IList<IFailedValidationResult> validationResults)
        {
            // Master UCR is mandatory only for air export; other types pass whatever their value.
            if (ConsolidationType != ConsolidationTypeDataRow.AirExport(PersistenceManager))
            {
                return;
            }

            if (!string.IsNullOrEmpty(MasterUcr))
            {
                return;
            }

            validationResults.Add(new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.ConsolidationFinalisationMasterUcrIsMandatoryRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "MasterUcrIsMandatoryRule"
            });
        }

        private void ValidateShipmentsAssociatedToDeclarations(IList<IFailedValidationResult> validationResults)
        {
            // Each shipment is judged on its own and can add one error naming its house and
            // shipment reference.
            foreach (var shipment in Shipments)
            {
                // True when any job of the shipment carries the C community transit status; such a
                // shipment is exempt from the declaration rule below.
                bool hasNonEcStatusJob = shipment.JobHeaders.Where(job => job.CommunityTransitStatus == CommunityTransitDataRow.C(shipment.PersistenceManager)).Any();

                // True when any job declaration has a type other than ESD.
                bool hasNonEzStatusJob = shipment.JobHeaders
                                                                .SelectMany(job => job.JobDeclarations, (job, jobDeclaration) => new { job, jobDeclaration })
                                                                .Where(c => c.jobDeclaration.Declaration.DeclarationType != DeclarationTypeDataRow.ESD(c.jobDeclaration.PersistenceManager))
                                                                .Select(c => c.jobDeclaration.Declaration)
                                                                .Any();

                // True when any job has a CDS declaration whose internal type id differs from the
                // fixed id in this comparison.
                bool hasNonEzStatusAggregatedJob = shipment.JobHeaders
                                                            .SelectMany(job => job.CdsDeclarations, (job, jobCdsDeclaration) => new { job, jobCdsDeclaration })
                                                            .Where(c => c.jobCdsDeclaration.InternalDeclarationTypeID != Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF"))
                                                            .Select(c => c.jobCdsDeclaration)
                                                            .Any();

                // True when any job has at least one CDS offline export declaration, whatever its
                // content.
                bool hasDeclPendingAggregationJob = shipment.JobHeaders
                                                            .SelectMany(job => job.CdsOfflineExportDeclarations, (job, jobCdsOfflineExportDeclarations) => jobCdsOfflineExportDeclarations)
                                                            .Any();

                // A shipment counts as undeclared only when none of the three declaration sources
                // found anything. Example: a shipment whose only declarations are ESD type, with
                // no CDS records and no C status job, is reported.
                bool hasNonDeclaredJob = !hasNonEzStatusJob && !hasNonEzStatusAggregatedJob && !hasDeclPendingAggregationJob;

                if (!hasNonEcStatusJob && hasNonDeclaredJob)
                {
                    validationResults.Add(new FailedValidationResult
                    {
                        ErrorMessage = string.Format(Properties.Resources.ConsolidationContainsShipmentWhichIsNotAssociatedToDeclaration, shipment.House, shipment.ShipmentReference),
                        ErrorType = FailedValidationType.Error,
                        RuleName = "ShipmentShouldBeAssociatedToDeclarationRule"
                    });
                }
            }
        }

        private void ValidateShipments(IList<IFailedValidationResult> validationResults)
        {
            // Any shipment in the collection satisfies the rule; the count does not exclude
            // deleted shipments or those pending disassociation.
            if (Shipments.Count > 0)
            {
                return;
            }

            validationResults.Add(new FailedValidationResult
                                      {
                                          ErrorMessage = Properties.Resources.ConsolidationShipmentsAreRequiredRuleMessage,
                                          ErrorType = FailedValidationType.Error,
                                          RuleName = "ShipmentsAreRequiredRule"
                                      });
        }

        /// <summary>
        /// Requires a master document only for the master air waybill, master bill of lading and
        /// master categories; the message depends on the type, and any type other than air or ocean
        /// gets the road message.
        /// </summary>
        private void ValidateMasterDocument(IList<IFailedValidationResult> validationResults)
        {
            if (!string.IsNullOrEmpty(MasterDocument))
            {
                return;
            }

            if (ConsolidationCategory != ConsolidationCategoryDataRow.MasterAirWaybill(PersistenceManager)
                 && ConsolidationCategory != ConsolidationCategoryDataRow.MasterBillOfLading(PersistenceManager)
                 && ConsolidationCategory != ConsolidationCategoryDataRow.Master(PersistenceManager))
            {
                return;
            }

            string message;
            if (ConsolidationType == ConsolidationTypeDataRow.AirExport(PersistenceManager))
            {
                message = Properties.Resources.ConsolidationAirMasterDocumentMandatoryRuleMessage;
            }
            else if (ConsolidationType == ConsolidationTypeDataRow.OceanExport(PersistenceManager))
            {
                message = Properties.Resources.ConsolidationOceanMasterDocumentMandatoryRuleMessage;
            }
            else
            {
                message = Properties.Resources.ConsolidationRoadMasterDocumentMandatoryRuleMessage;
            }

            validationResults.Add(new FailedValidationResult
                                      {
                                          ErrorMessage = message,
                                          ErrorType = FailedValidationType.Error,
                                          RuleName = "MasterDocumentMandatoryRule"
                                      });
        }

        /// <summary>
        /// Requires a house document only for the two coload master house categories; any type
        /// other than air export gets the ocean message.
        /// </summary>
        private void ValidateHouseDocument(IList<IFailedValidationResult> validationResults)
        {
            if (!string.IsNullOrEmpty(HouseDocument))
            {
                return;
            }

            if (ConsolidationCategory != ConsolidationCategoryDataRow.ColoadMasterHouseAirWaybill(PersistenceManager)
                 && ConsolidationCategory != ConsolidationCategoryDataRow.ColoadMasterHouseBillOfLading(PersistenceManager))
            {
                return;
            }

            // Air or Ocean is only valid type for Coload Master House
            string message = ConsolidationType == ConsolidationTypeDataRow.AirExport(PersistenceManager) 
                ?Properties.Resources.ConsolidationAirHouseDocumentMandatoryRuleMessage
                :Properties.Resources.ConsolidationOceanHouseDocumentMandatoryRuleMessage;

            validationResults.Add(new FailedValidationResult
                                      {
                                          ErrorMessage = message,
                                          ErrorType = FailedValidationType.Error,
                                          RuleName = "HouseDocumentMandatoryRule"
                                      });
        }

        private void ValidateCarrierDetails(IList<IFailedValidationResult> validationResults)
        {
            // Passes when both a carrier code and a transport identity are present; CarrierCode is
            // the derived property, so either an air or an ocean carrier satisfies it.
            if (!string.IsNullOrEmpty(CarrierCode) && !string.IsNullOrEmpty(TransportIdentity))
            {
                return;
            }

            // Road export needs only the transport identity, so a road consolidation with no
            // carrier still passes.
            if (ConsolidationType == ConsolidationTypeDataRow.RoadExport(PersistenceManager) && !string.IsNullOrEmpty(TransportIdentity))
            {
                return;
            }

            // Reached when something is missing; for example an air export with a carrier but no
            // transport identity gets the air carrier and voyage message.
            string message;
            if (ConsolidationType == ConsolidationTypeDataRow.AirExport(PersistenceManager))
            {
                message = Properties.Resources.ConsolidationAirCarrierAndVoyageMandatoryRuleMessage;
            }
            else if (ConsolidationType == ConsolidationTypeDataRow.OceanExport(PersistenceManager))
            {
                message = Properties.Resources.ConsolidationOceanCarrierAndVoyageMandatoryRuleMessage;
            }
            else
            {
                message = Properties.Resources.ConsolidationRoadTransportIdentityMandatoryRuleMessage;
            }

            validationResults.Add(new FailedValidationResult
                                      {
                                          ErrorMessage = message, ErrorType = FailedValidationType.Error,
                                          RuleName = "CarrierAndVoyageMandatoryRule"
                                      });
        }


        /// <summary>
        /// Tries to revert a finalised consolidation to an unfinalised state, this allows it to be seen in the eq panel in finalisation
        /// so that finalisation can then be reattempted
        /// </summary>
        public void UnfinaliseConsolidation()
        {
            // Every shipment is set back to unfinalised, not only those that were finalised.
            foreach (var shipment in Shipments)
            {
                shipment.ShipmentState = ShipmentStateDataRow.ShipmentUnfinalised(PersistenceManager);
                shipment.DeliveryDestinationDate = null;  //#12278 ingore freight requires this to be null to not interfer with the consolidation status.
            }
            DeliveryDestinationDate = null;  //#12278 ingore freight requires this to be null to not interfer with the consolidation status.
            // Set through the overridden setter, so ConsolidationStateDateTime is stamped with the
            // time of unfinalising.
            ConsolidationState = ConsolidationStateDataRow.ConsolidationUnfinalised(PersistenceManager);
        }

        /// <summary>
        /// True only when both locations are set, there is at least one shipment, every shipment
        /// reports all its jobs as EC status, and both ends are in the EU group.
        /// </summary>
        public bool CheckEcStatusForFinalisation()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(OriginUnLocation)
                        || BusinessObjectFunctions.IsBusinessObjectNull(DestinationUnLocation)
                        || Shipments.Count == 0)
            {
                return false;
            }

            bool allJobsAreEcStatus = false;

            // Stops at the first shipment whose jobs are not all EC status; the flag then stays
            // false and the method returns false without checking the locations.
            foreach (var shipment in Shipments)
            {
                allJobsAreEcStatus = shipment.CheckAllJobsEcStatus();

                if (!allJobsAreEcStatus)
                {
                    break;
                }
            }

            if (!allJobsAreEcStatus)
            {
                return false;
            }

            // The location check runs last, so it is reached only when every shipment has passed.
            return IsEcStatusConsolidation();
        }
    
        #endregion
    }
}
