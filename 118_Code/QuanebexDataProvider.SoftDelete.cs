/*
 * Soft deletion and pieces-received mapping for inventory records. SoftDeleteErtsInventoryRecord
 * overwrites the waybill identifiers with random text built by GenerateNonUsableReference,
 * detaches the record from its parent and flags it deleted.
 * UpdateErtsInventoryRecordFromDomainObjectWithPiecesReceived copies a domain object and its
 * lookups onto a record, soft-deletes it when the domain object is flagged deleted, then recurses
 * into subordinate records. It reports mapping failures as validation results instead of throwing,
 * and returns an empty list on success, so callers can test for any entries.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DevForce.Filtering;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Omu.ValueInjecter;


#endregion

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
    public partial class QuanebexDataProvider : IQuanebexDataProviderDevForce {
        

        #region Private Methods


        ///<summary>Soft deletes an EDT data row. Soft deletes mean that all identifying values (where possible), such as AWB numbers and reference
        /// columns) are mangled to reduce the risk of a false positive match in the future (and to provide assurance that a deleted record will
        /// not render itself visible again later
        /// </summary>
        /// <param name="quanebexInventoryRecord">An ERtsInventory record to soft delete</param>
        private void SoftDeleteErtsInventoryRecord(ErtsInventory quanebexInventoryRecord) {

            // The identifiers are logged before they are overwritten, so the log keeps the only
            // readable copy of the values being replaced.
            Logger.Debug(x => x.Message("Soft deleting QUANEBEX record ID [{0}] [{1}-{2} {3} {4}]",
                                        quanebexInventoryRecord.ErtsInventoryID, quanebexInventoryRecord.AirWaybillPrefix,
                                        quanebexInventoryRecord.AirWaybillMaster,
                                        quanebexInventoryRecord.AirWaybillHouse ?? string.Empty,
                                        quanebexInventoryRecord.AirWaybillSplitReference ?? string.Empty));

            // Prefix and master are always replaced, at lengths 3 and 8. House and split reference
            // are only replaced when they already hold text, so blank optional fields stay blank.
            quanebexInventoryRecord.AirWaybillPrefix = GenerateNonUsableReference(3);
            quanebexInventoryRecord.AirWaybillMaster = GenerateNonUsableReference(8);
            if(!string.IsNullOrEmpty(quanebexInventoryRecord.AirWaybillHouse)) {
                quanebexInventoryRecord.AirWaybillHouse = GenerateNonUsableReference(8);
            }
            if(!string.IsNullOrEmpty(quanebexInventoryRecord.AirWaybillSplitReference)) {
                quanebexInventoryRecord.AirWaybillSplitReference = GenerateNonUsableReference(2);
            }
            // Clearing the parent link detaches the record from its parent's children, after
            // mapping may just have set it from the domain object.
            quanebexInventoryRecord.ParentErtsInventoryID = null;
            quanebexInventoryRecord.IsRecordDeleted = true;
            quanebexInventoryRecord.ModifiedOn = DateTime.Now;
        }

        ///<summary>Generates an un-usable (mangled) numeric reference
        ///</summary>
        ///<param name="referenceLength">The length of the mangled reference to generate</param>
        ///<returns>A non-usable 'mangled' reference</returns>
        private string GenerateNonUsableReference(int referenceLength) {
            // Zero means "use the default" and gives 32 characters. A negative length skips the
            // loop and yields an empty string.
            if(referenceLength == 0) {
                referenceLength = 32;
            }

            var mungedReference = new StringBuilder();
            for(var loop = 0;loop < referenceLength;loop++) {
                // NextDouble lies in [0, 1), so scaling by 32 and flooring gives a code from 0 to
                // 31. For example, 0.5 gives 16. Every generated character is therefore below the
                // space character.
                var mungedChar = Convert.ToChar(Convert.ToInt32(Math.Floor(32 * m_Random.NextDouble())));
                mungedReference.Append(mungedChar);
            }
            // The generated text is written to the trace log together with its length.
            Logger.Trace(x => x.Message("Generated mangled reference [{0}] - [{1}] characters in length",
                                        mungedReference.ToString(), referenceLength));
            return mungedReference.ToString();
        }


        ///<summary>Maps the property values from an IQuanebexInventory domain object onto a new or existing ErtsInventoryDataRow record, handling any
        /// dependent records accordingly
        ///</summary>
        ///<param name="ertsInventoryRecord">The ErtsInventoryDataRow record to map the inventory onto</param>
        ///<param name="domainObject">The domain object to map onto an ErtsInventoryDataRow</param>
        ///<returns>A collection of IFailedValidationResult objects</returns>
        private IList<IFailedValidationResult>
            UpdateErtsInventoryRecordFromDomainObjectWithPiecesReceived(ErtsInventory ertsInventoryRecord,
                                                                        IQuanebexInventory domainObject) {
            Logger.Debug(x => x.Message("Mapping property values for ID [{0}] [{1}-{2} {3} {4}]",
                                        domainObject.Id, domainObject.AirWaybillPrefix,
                                        domainObject.AirWaybillMaster, domainObject.AirWaybillHouse ?? string.Empty,
                                        domainObject.AirWaybillSplitReference ?? string.Empty));
            try {
                // Each lookup below resolves through GetBusinessObject, which throws unless
                // exactly one row matches. That exception is caught below and returned as a failed
                // result.
                ertsInventoryRecord.ConsignmentCategory =
                    GetConsignmentCategoryFromId(ertsInventoryRecord.PersistenceManager,
                                                 domainObject.ConsignmentCategoryId);

                // ValueInjecter copies the properties that match by name. The explicit assignments
                // after this line run later, so they take precedence over whatever the injection
                // set.
                ertsInventoryRecord.InjectFrom(domainObject);
                

                ertsInventoryRecord.ParentErtsInventoryID = domainObject.ParentQuanebexInventoryId;
                ertsInventoryRecord.OriginUnLocation =
                    GetUnlocationFromId(ertsInventoryRecord.PersistenceManager, domainObject.OriginLocationId);
                ertsInventoryRecord.DestinationUnLocation =
                    GetUnlocationFromId(ertsInventoryRecord.PersistenceManager, domainObject.DestinationLocationId);
                ertsInventoryRecord.Badge = GetBadgeFromId(ertsInventoryRecord.PersistenceManager, domainObject.BadgeId);
                ertsInventoryRecord.SdcCode =
                    GetSdcFromId(ertsInventoryRecord.PersistenceManager, domainObject.SdcCodeId);
                ertsInventoryRecord.AirCarrier =
                    GetCarrierFromId(ertsInventoryRecord.PersistenceManager, domainObject.CarrierId);

                ertsInventoryRecord.Agent =
                    GetAgentFromId(ertsInventoryRecord.PersistenceManager, domainObject.NominatedAgentId);
                // The nominated-agent timestamp is refreshed on every mapping that resolves a real
                // agent, not only when the agent changes.
                if(ertsInventoryRecord.Agent != null && !ertsInventoryRecord.Agent.IsNullEntity) {
                    ertsInventoryRecord.NominatedAgentSet = DateTime.Now;
                }
                ertsInventoryRecord.CustomsStatus =
                    GetCustomsStatusFromId(ertsInventoryRecord.PersistenceManager, domainObject.CustomsStatusId);
                ertsInventoryRecord.ErtsInventoryStatus =
                    GetErtsInventoryStatusFromId(ertsInventoryRecord.PersistenceManager,
                                                 domainObject.QuanebexInventoryStatusId);
                ertsInventoryRecord.ConsignmentState =
                    GetConsignmentStateFromId(ertsInventoryRecord.PersistenceManager, domainObject.ConsignmentStateId);
                ertsInventoryRecord.PreviousShed =
                    GetShedFromId(ertsInventoryRecord.PersistenceManager, domainObject.PreviousShed);
                ertsInventoryRecord.ModifiedOn = DateTime.Now;
                ertsInventoryRecord.MovementReferenceNumber = domainObject.MovementReferenceNumber;
                ertsInventoryRecord.ExternalReference = domainObject.ExternalReference;
                // PiecesReceived is assigned explicitly here, after the injection, so the received
                // count always comes from the domain object.
                ertsInventoryRecord.PiecesReceived = domainObject.PiecesReceived;
                ertsInventoryRecord.DataModified = domainObject.DataModified;

            } catch(Exception ex) {
                // Any exception during mapping becomes a single failed result with the exception
                // message. Assignments made before the failure stay on the record.
                return new List<IFailedValidationResult> { new FailedValidationResult() { ErrorMessage = ex.Message, ErrorType = FailedValidationType.Exception } };
            }

            

            // Soft deletion runs after mapping, so the mangled identifiers replace the values just
            // copied from the domain object.
            if(domainObject.IsRecordDeleted) {
                SoftDeleteErtsInventoryRecord(ertsInventoryRecord);
            }
            foreach(var subordinateRecord in domainObject.SubordinateRecords) {
                var subordinateInventoryId = subordinateRecord.Id;
                Logger.Debug(x=>x.Message("Looking for subordinate QUANEBEX record with ID [{0}]", subordinateInventoryId));
                // Subordinates are matched by ID among the record's children. When none matches,
                // DefaultIfEmpty(null) makes FirstOrDefault return null.
                var matchedSubordinateRecord =
                    ertsInventoryRecord.ChildErtsInventories.Where(
                        x =>
                        x.ErtsInventoryID == subordinateInventoryId).DefaultIfEmpty(null).FirstOrDefault();
                if (matchedSubordinateRecord == null) {
                    Logger.Debug(x=>x.Message("Creating new subordinate QUANEBEX record for parent ID [{0}]", ertsInventoryRecord.ErtsInventoryID));
                    // AddSubordinate returns a collection, and its first element becomes the new
                    // child to map onto.
                    matchedSubordinateRecord = ertsInventoryRecord.AddSubordinate()[0];
                }
                var subordinateFailures = UpdateErtsInventoryRecordFromDomainObjectWithPiecesReceived(matchedSubordinateRecord, subordinateRecord);
                // The first subordinate that fails stops the loop and its failures are returned.
                // Subordinates mapped before it keep their changes.
                if(subordinateFailures.Count > 0) {
                    return subordinateFailures;
                }
            }
            // An empty list, never null, signals success. The caller converts the result with
            // ToList and checks it with Any.
            return new List<IFailedValidationResult> { };
        }




        #endregion
    }
}
