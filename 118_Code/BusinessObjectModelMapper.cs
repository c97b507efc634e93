/*
 * Maps cargo inventory records between the domain interface and the persisted ErtsInventory
 * business objects. Creation builds a top record, picking one of four record kinds, and resolves
 * its related entities through one persistence manager. It then copies the shared fields, adds one
 * house record per subordinate, validates, and saves only when validation reports no errors.
 * Reading goes the other way: it copies keys explicitly, looks up the previous shed, and lets
 * ValueInjecter fill the remaining same-named properties. Updating a split record sets a small
 * fixed set of fields and turns a rejected value into a typed service fault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using FensaFen.Persistence;
using FensaFen.Rdb;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
    /// <summary>
    /// Static class that provides methods for mapping between BusinessObjectModel objects and Domain objects
    /// </summary>
    internal static class BusinessObjectModelMapper
    {
        /// <summary>
        /// Static Logger instance to use in this class
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates an ErtsInventory business object.
        /// </summary>
        /// <param name="domainObjectToCreateFrom">The domain object to create from.</param>
        /// <param name="errors">If there are validation errors when saving the new ErtsInventory record, 
        /// then these will contain them; otherwise will be empty</param>
        /// <returns>The created ErtsInventory</returns>
        internal static ErtsInventory CreateErtsInventoryBusinessObject(IQuanebexInventory domainObjectToCreateFrom, out IList<string> errors)
        {
            Logger.Debug(x => x.Message("Creating ErtsInventory business object"));
            Logger.Debug(x => x.Message("Creating PersistenceManager"));
            // This one persistence manager holds the new record and every house record added to
            // it. MapCommonValues gets it back through businessObject.PersistenceManager, so the
            // single SaveChanges at the end writes them all together.
            PersistenceManager pm = new PersistenceManagerFactory().CreateTransactionAwarePersistenceManager();

            Logger.Debug(x => x.Message("ErtsInventory record to be created is a Pre-Arrival [{0}]", domainObjectToCreateFrom.IsPreArrival));
            Logger.Debug(x => x.Message("ErtsInventory record to be created has [{0}] subordinate records", domainObjectToCreateFrom.SubordinateRecords.Count));

            // First create correct kind of basic record, and then only used those we need to create relationships
            ErtsInventory newRecord;
            // The record kind depends on two flags. For example, IsPreArrival true with two
            // subordinates gives CreatePreArrivalMasterRecord, while IsPreArrival false with an
            // empty SubordinateRecords gives CreateBasicRecord.
            if (domainObjectToCreateFrom.IsPreArrival)
            {
                // Is Pre-Arrival
                newRecord = domainObjectToCreateFrom.SubordinateRecords.Any() ? ErtsInventory.CreatePreArrivalMasterRecord(pm) : ErtsInventory.CreatePreArrivalBasicRecord(pm);
            }
            else
            {
                newRecord = domainObjectToCreateFrom.SubordinateRecords.Any() ? ErtsInventory.CreateMasterRecord(pm) : ErtsInventory.CreateBasicRecord(pm);
            }

            Logger.Debug(x => x.Message("Created a category of [{0}] ErtsInventory record", newRecord.ConsignmentCategory));

            // Badge and carrier are resolved only for the top record, because MapCommonValues does
            // not map them. A null id leaves the association as the factory method created it.
            if (domainObjectToCreateFrom.BadgeId.HasValue) newRecord.Badge = pm.GetEntity<Badge>(new PrimaryKey(typeof(Badge), domainObjectToCreateFrom.BadgeId));
            if (domainObjectToCreateFrom.CarrierId.HasValue) newRecord.AirCarrier = pm.GetEntity<AirCarrier>(new PrimaryKey(typeof(AirCarrier), domainObjectToCreateFrom.CarrierId));
            // A null FlightDate clears the field; otherwise its value is copied.
            newRecord.FlightDate = domainObjectToCreateFrom.FlightDate != null ? domainObjectToCreateFrom.FlightDate.Value : (DateTime?)null;

            MapCommonValues(domainObjectToCreateFrom, newRecord);

            Logger.Debug(x => x.Message("Created record: Shed [{0}-{1}], Prefix [{2}], Master [{3}]", newRecord.Badge.Role, newRecord.Badge.UnLocation.IataPortCode, newRecord.AirWaybillPrefix, newRecord.AirWaybillMaster));

            // Create subordinate records
            foreach (IQuanebexInventory houseDomainObject in domainObjectToCreateFrom.SubordinateRecords)
            {
                Logger.Debug(x => x.Message("Creating record for House [{0}]", houseDomainObject.AirWaybillHouse));
                // Each house is added under newRecord and given the same shared fields from its
                // own domain object. If AddSubordinate does not return exactly one record, the
                // method throws before validation or saving.
                CreateHouseErtsInventoryBusinessObject(newRecord, houseDomainObject);
            }

            // Only newRecord is validated here, and failures are reduced to their messages. The
            // out parameter is set on both paths: an empty list on success, or the messages when
            // the method returns null without saving.
            errors = newRecord.ValidateThis().Select(failedValidationResult => failedValidationResult.ErrorMessage).ToList();
            if (errors.Any())
            {
                return null;
            }
            Logger.Debug(x => x.Message("Saving changes"));
            // This is reached only with an empty error list, and it commits the top record and all
            // its houses.
            pm.SaveChanges();
            return newRecord;
        }

        /// <summary>
        /// Fills the fields shared by master and house records. Each optional foreign key is
        /// resolved by primary key in the business object's own persistence manager, and a null id
        /// or null PreviousShed skips that association. The plain fields after them are copied
        /// unconditionally, so null or empty domain values overwrite whatever the record held.
        /// </summary>
        private static void MapCommonValues(IQuanebexInventory domainObjectToCreateFrom, ErtsInventory businessObject)
        {
            PersistenceManager pm = businessObject.PersistenceManager;
            if (domainObjectToCreateFrom.NominatedAgentId.HasValue) businessObject.Agent = pm.GetEntity<Agent>(new PrimaryKey(typeof(Agent), domainObjectToCreateFrom.NominatedAgentId));
            if (domainObjectToCreateFrom.OriginLocationId.HasValue) businessObject.OriginUnLocation = pm.GetEntity<UnLocation>(new PrimaryKey(typeof(UnLocation), domainObjectToCreateFrom.OriginLocationId));
            if (domainObjectToCreateFrom.DestinationLocationId.HasValue) businessObject.DestinationUnLocation = pm.GetEntity<UnLocation>(new PrimaryKey(typeof(UnLocation), domainObjectToCreateFrom.DestinationLocationId));
            if (domainObjectToCreateFrom.SdcCodeId.HasValue) businessObject.SdcCode = pm.GetEntity<SdcCode>(new PrimaryKey(typeof(SdcCode), domainObjectToCreateFrom.SdcCodeId));
            // The domain side holds the previous shed as an object, so its Id is the key used for
            // the lookup.
            if (domainObjectToCreateFrom.PreviousShed != null) businessObject.PreviousShed = pm.GetEntity<BusinessObjectModel.Shed>(new PrimaryKey(typeof(BusinessObjectModel.Shed), domainObjectToCreateFrom.PreviousShed.Id));

            businessObject.AirWaybillPrefix = domainObjectToCreateFrom.AirWaybillPrefix;
            businessObject.AirWaybillMaster = domainObjectToCreateFrom.AirWaybillMaster;
            businessObject.FlightNumber = domainObjectToCreateFrom.FlightNumber;
            businessObject.PiecesExpected = domainObjectToCreateFrom.PiecesExpected;
            businessObject.GrossWeight = domainObjectToCreateFrom.GrossWeight;
            businessObject.GoodsDescription = domainObjectToCreateFrom.GoodsDescription;
            businessObject.Status2Set = domainObjectToCreateFrom.Status2Set;
            businessObject.ConsolReference = domainObjectToCreateFrom.ConsolReference;
            businessObject.ReleaseNoteComments = domainObjectToCreateFrom.ReleaseNoteComments;
            businessObject.MovementReferenceNumber = domainObjectToCreateFrom.MovementReferenceNumber;
            businessObject.ExternalReference = domainObjectToCreateFrom.ExternalReference;
        }

        /// <summary>
        /// Expects AddSubordinate to yield exactly one new record and throws otherwise. The house
        /// number is set here because MapCommonValues does not copy AirWaybillHouse.
        /// </summary>
        private static void CreateHouseErtsInventoryBusinessObject(ErtsInventory parent, IQuanebexInventory domainHouseObject)
        {
            List<ErtsInventory> list = parent.AddSubordinate();
            if (list.Count != 1) throw new InvalidOperationException("Failed to add subordinate record");
            ErtsInventory houseRecord = list.First();
            houseRecord.AirWaybillHouse = domainHouseObject.AirWaybillHouse;
            MapCommonValues(domainHouseObject, houseRecord);
        }

        /// <summary>
        /// Populates the domain object from ErtsInventory.
        /// </summary>
        /// <param name="domainObject">The domain object to populate.</param>
        /// <param name="businessObject">The business object to populate from.</param>
        /// <param name="lookupService">An implementation of the lookup service.</param>
        internal static void PopulateDomainObjectFromErtsInventory(IQuanebexInventory domainObject, ErtsInventory businessObject, ISequoiaEntityLookupService lookupService)
        {
            // The keys are assigned by hand because their names differ between the two models, for
            // example ErtsInventoryID becomes Id and CarrierID becomes CarrierId.
            domainObject.Id = businessObject.ErtsInventoryID;
            domainObject.ParentQuanebexInventoryId = businessObject.ParentErtsInventoryID;
            domainObject.NominatedAgentId = businessObject.NominatedAgentID;
            domainObject.BadgeId = businessObject.BadgeID;
            domainObject.QuanebexInventoryStatusId = businessObject.ErtsInventoryStatusID;
            domainObject.CarrierId = businessObject.CarrierID;
            domainObject.OriginLocationId = businessObject.OriginUnLocationID;
            domainObject.DestinationLocationId = businessObject.DestinationUnLocationID;
            domainObject.SdcCodeId = businessObject.SdcCodeID;
            domainObject.CustomsStatusId = businessObject.CustomsStatusID;
            domainObject.BorderTransportModeId = businessObject.BorderTransportModeID;
            domainObject.ConsignmentCategoryId = businessObject.ConsignmentCategoryID;
            domainObject.ConsignmentStateId = businessObject.ConsignmentStateID;
            // The shed is fetched through the lookup service by the business object's ShedID. When
            // PreviousShed is the null entity, the domain object's PreviousShed is left unchanged.
            if (businessObject.PreviousShed.IsNullEntity == false) domainObject.PreviousShed = lookupService.GetSingleLookup<IShedLookup>("Id = '{0}'", businessObject.PreviousShed.ShedID);
            // ValueInjecter copies the remaining properties whose names match between the two
            // objects. It runs after the explicit key assignments, so a same-named property it
            // sets replaces what was assigned above.
            domainObject.InjectFrom(businessObject);
            // Value injector does not recognise this IataPortCode as ShedLocation
            domainObject.ShedLocation = businessObject.ArrivalUnLocation.IataPortCode;

            // These two fields are assigned again after injection, so the final values come
            // directly from the business object whatever the injection did.
            domainObject.MovementReferenceNumber = businessObject.MovementReferenceNumber;
            domainObject.ExternalReference = businessObject.ExternalReference;
        }

        /// <summary>
        /// Updates a split ErtsInventory record from domain object
        /// </summary>
        /// <param name="ertsInventory">The ErtsInventory record to update</param>
        /// <param name="domainObject">The domain object to update from.</param>
        internal static void PopulateSplitErtsInventoryFromDomainObject(ErtsInventory ertsInventory, IQuanebexInventory domainObject)
        {
            Logger.Debug(x => x.Message("Populating ErtsInventory ID [{0}] from domain object [{1}]", ertsInventory.ErtsInventoryID, domainObject.ToDebugString()));

            PersistenceManager pm = ertsInventory.PersistenceManager;

            // A split update changes only the agent, when an id is given, and the six fields
            // below; every other field is left as stored. Any setter can throw
            // InvalidPropertyValueException, and assignments made before the throw remain on the
            // record.
            try
            {
                // Now update unbound fields
                if (domainObject.NominatedAgentId.HasValue) ertsInventory.Agent = pm.GetEntity<Agent>(new PrimaryKey(typeof(Agent), domainObject.NominatedAgentId));
                ertsInventory.PiecesExpected = domainObject.PiecesExpected;
                ertsInventory.GrossWeight = domainObject.GrossWeight;
                ertsInventory.PackagesAndMarks = domainObject.PackagesAndMarks;
                ertsInventory.Status2Set = domainObject.Status2Set;
                ertsInventory.ReleaseNoteComments = domainObject.ReleaseNoteComments;
                ertsInventory.ExternalReference = domainObject.ExternalReference;
            }
            catch (InvalidPropertyValueException ex)
            {
                // The rejected value is reported as a FaultException carrying a
                // QuanebexValidationFault. The fault holds one message built from the split
                // reference and the exception text, so service clients receive it as a typed
                // validation fault rather than an unhandled exception.
                Logger.Debug(x => x.Message("Unable to set property on ErtsInventory ID [{0}]", ertsInventory.ErtsInventoryID).Exception(ex));
                var failureErrorMessage = string.Format(Properties.Resources.FailedToUpdateSplitXBecauseYErrorMessage, 
                    domainObject.AirWaybillSplitReference, ex.Message);
                throw new FaultException<QuanebexValidationFault>(
                    new QuanebexValidationFault{ValidationErrors = new List<string>{failureErrorMessage}},
                    new FaultReason(Properties.Resources.QuanebexRecordHasValidationErrorsMessage));
            }
        }
    }
}
