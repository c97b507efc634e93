/*
 * Models a shipment row. The factories build it from a shipment type, a job header or a
 * consolidation, and they stamp the audit fields and a new reference number. The air waybill
 * prefix and master number are cached in two fields and combined into Master, which may in turn
 * default the air carrier and the master UCR. The Consolidation and ShipmentState setters enforce
 * the finalisation rules, and the association methods copy consolidation data in or clear it out.
 * The validation methods collect IFailedValidationResult objects for deletion, for standard or
 * fallback finalisation, and for sending an FHL message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation;
using CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation.Fhl;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// The Shipment BO object wraps shipment header (ShipmentRecord) information, including the master and house documents
    /// and other logistical information.  A shipment is a series of goods collected from Origin and grouped into one
    /// or more packages.  It is embarked under the master and each package is itemised under a house document.
    /// </summary>
    [Serializable]
    public sealed class Shipment : ShipmentDataRow, IShipmentTypeProvider
    {
        /// <summary>
        /// Cache for the prefix part of Master; it is filled by the setter, or lazily by GetPrefix
        /// from Master.
        /// </summary>
        private string m_AirWaybillPrefix;
        /// <summary>
        /// Cache for the eight-character number part of Master; it is filled by the setter, or
        /// lazily by GetMaster.
        /// </summary>
        private string m_AirWaybillMaster;

        private Shipment()
            : this(null)
        {
        }

        public Shipment(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        public Shipment Self
        {
            get { return this; }
        }

        #region IShipmentTypeProvider Members

        ShipmentProviderType IShipmentTypeProvider.TypeOfShipment
        {
            get
            {
                // A missing type, or one that is neither export nor import, maps to Unknown;
                // export is tested first, so a type flagged both ways reports Export.
                if (this.ShipmentType.IsBusinessObjectNull())
                {
                    return ShipmentProviderType.Unknown;
                }

                if (this.ShipmentType.IsExport)
                {
                    return ShipmentProviderType.Export;
                }

                if (this.ShipmentType.IsImport)
                {
                    return ShipmentProviderType.Import;
                }

                return ShipmentProviderType.Unknown;
            }
        }

        #endregion

        public override CYRETIX.Sequoia.BusinessObjectModel.Consolidation Consolidation
        {
            get
            {
                return base.Consolidation;
            }

            set
            {
                // Once the shipment is finalised, or finalisation is in progress, the
                // consolidation link is locked; the only exception is a road export master
                // shipment.
                if (IsShipmentFinalised() && !IsShipmentRoadExportMaster())
                {
                    throw new InvalidOperationException(Resources.ShipmentAlreadyFinalisedMessage);
                }

                // The base setter runs only after the check passes, so a rejected change leaves
                // the link as it was.
                base.Consolidation = value;
            }
        }


        private bool IsShipmentRoadExportMaster()
        {
            // True only when the category is set and equals Master, and the type is RoadExport.
            return !this.ShipmentCategory.IsNullEntity &&
                this.ShipmentCategory == ShipmentCategoryDataRow.Master(this.PersistenceManager) &&
                this.ShipmentType == ShipmentTypeDataRow.RoadExport(this.PersistenceManager);
        }

        /// <summary>
        /// Gets and sets the prefix of the Air Waybill.
        /// The Master document is built from the Air Waybill Prefix and Air Waybill Master.
        /// </summary>
        /// <value>The air waybill prefix.</value>
        public string AirWaybillPrefix
        {
            get
            {
                return GetPrefix();
            }

            set
            {
                // The field is stored before the checks below, because they read the field rather
                // than the argument.
                m_AirWaybillPrefix = value;
                if (!string.IsNullOrEmpty(value))
                {
                    // Tries to default AirCarrier from the prefix; it only acts on air export
                    // shipments whose prefix has three or more characters.
                    DefaultCarrierCodeFromAirWaybillPrefix();
                }

                // Master is rebuilt only when both parts are non-empty; for example, prefix 123
                // and master 45678901 give 123-45678901, and otherwise Master is cleared. The
                // master part comes from m_AirWaybillMaster, which is filled only by its setter or
                // by reading AirWaybillMaster, so on a loaded shipment setting the prefix first
                // clears Master.
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(m_AirWaybillMaster))
                {
                    Master = string.Format(string.Format("{0}-{1}", m_AirWaybillPrefix, m_AirWaybillMaster));
                    // Keeps MasterUcr in step with the new Master.
                    AutoPopulateMucrFromMasterDocument();
                }
                else
                {
                    Master = string.Empty;
                }
            }
        }

        private string GetPrefix()
        {
            // Once cached, the prefix is returned without reading Master again, so a later direct
            // change to Master does not show here.
            if (!string.IsNullOrEmpty(m_AirWaybillPrefix))
            {
                return m_AirWaybillPrefix;
            }

            // Takes the first three characters of Master, so 123-45678901 gives 123. A Master of
            // two characters or fewer gives an empty prefix, which is cached and therefore worked
            // out again on the next read.
            m_AirWaybillPrefix = !string.IsNullOrEmpty(Master) && Master.Length > 2 ? Master.Substring(0, 3) : string.Empty;
            return m_AirWaybillPrefix;
        }

        /// <summary>
        /// Gets and sets the master reference of the Air Waybill
        /// The Master document is built from the Air Waybill Prefix and Air Waybill Master
        /// </summary>
        /// <value>The air waybill master.</value>
        public string AirWaybillMaster
        {
            get
            {
                return GetMaster();
            }

            set
            {
                // Unlike the prefix setter, this setter does no carrier defaulting; Master is
                // rebuilt from the cached prefix, which is filled only by the prefix setter or by
                // reading AirWaybillPrefix.
                m_AirWaybillMaster = value;
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(m_AirWaybillPrefix))
                {
                    Master = string.Format(string.Format("{0}-{1}", m_AirWaybillPrefix, m_AirWaybillMaster));
                    AutoPopulateMucrFromMasterDocument();
                }
                else
                {
                    Master = string.Empty;
                }
            }
        }


        private string GetMaster()
        {
            if (!string.IsNullOrEmpty(m_AirWaybillMaster))
            {
                return m_AirWaybillMaster;
            }

            // A Master shorter than eleven characters returns the cache unchanged, which is null
            // or empty, and caches nothing.
            if (string.IsNullOrEmpty(Master) || Master.Length < 11)
            {
                return m_AirWaybillMaster;
            }

            // Eleven characters with no dash, such as 12345678901, give the eight characters after
            // the first three, 45678901; eleven characters with a dash give empty. Longer values
            // give the eight characters after a dash at position three, so 123-45678901 gives
            // 45678901, and otherwise the eight characters after the first three.
            m_AirWaybillMaster = Master.Length == 11 ? !Master.Contains("-") ? Master.Substring(3, 8) : string.Empty :
                Master.Substring(3, 1).Equals("-") ? Master.Substring(4, 8) : Master.Substring(3, 8);
            return m_AirWaybillMaster;
        }

        /// <summary>
        /// Overrides the property on the DataRow so that we can do some processing when the state changes...
        /// </summary>
        public override CYRETIX.Sequoia.BusinessObjectModel.ShipmentState ShipmentState
        {
            get
            {
                return base.ShipmentState;
            }

            set
            {
                // The old state is captured before the base setter runs, so the transition can be
                // detected afterwards.
                ShipmentState oldState = base.ShipmentState;
                // set manually first, as the StateDateTime is set in the base implementation...
                base.ShipmentState = value;

                // now check whether the old state was Finalised, and the new one isn't...
                // if so then we set the tasks on the jobs to Incomplete...
                if (value != ShipmentStateDataRow.ShipmentFinalised(this.PersistenceManager) && !oldState.IsBusinessObjectNull() && oldState == ShipmentStateDataRow.ShipmentFinalised(this.PersistenceManager))
                {
                    // Leaving Finalised for any other state reopens the shipment task on every
                    // job; leaving FinalisationInProgress does not trigger this.
                    UncompleteTasksOnJobs();
                }
            }
        }


        public bool IsOcean
        {
            // Both ocean export and ocean import count as ocean.
            get { return ShipmentType == ShipmentTypeDataRow.OceanExport(PersistenceManager) || ShipmentType == ShipmentTypeDataRow.OceanImport(PersistenceManager); }
        }

        public bool IsAir
        {
            // Only air export counts here; no air import type is tested.
            get { return ShipmentType == ShipmentTypeDataRow.AirExport(PersistenceManager); }
        }

        public JobTaskStatus JobTaskStatus
        {
            get
            {
                // Returns the manager's null JobTaskStatus rather than following a missing status
                // link.
                if (JobTaskStatusShipment.IsBusinessObjectNull())
                {
                    return PersistenceManager.GetNullEntity<JobTaskStatus>();
                }
                return JobTaskStatusShipment.JobTaskStatus;
            }
        }

        #region IEntity Members

        /// <summary>
        /// Overrides method on base class to set various auditing columns
        /// </summary>
        public override void BeforeSave()
        {
            // set the AuditColumns here...
            this.ModifiedOn = DateTime.Now;

            base.BeforeSave();
        }

        #endregion

        /// <summary>
        /// Creates a shipment based on shipmentTypeToCreate
        /// </summary>
        /// <param name="shipmentTypeToCreate">The shipment type to create.</param>
        /// <returns>
        /// A new Shipment of shipmentTypeToCreate
        /// </returns>
        public static Shipment Create(ShipmentType shipmentTypeToCreate)
        {
            // All lookups use the type's persistence manager, so the type, the state and the new
            // shipment share one manager.
            var shipment = CYRETIXBusinessObject.Create<Shipment>(shipmentTypeToCreate.PersistenceManager);
            shipment.ShipmentType = shipmentTypeToCreate;
            // This assignment goes through the ShipmentState override; a new shipment was never
            // Finalised, so no job tasks are touched.
            shipment.ShipmentState = ShipmentStateDataRow.ShipmentCreated(shipmentTypeToCreate.PersistenceManager);
            shipment.ShipmentStateDateTime = DateTime.Now;
            shipment.CreatedOn = DateTime.Now;
            shipment.CreatedBy = shipment.PersistenceManager.GetLoggedInUserId();
            // The modified values copy the creation values, so a new shipment starts with matching
            // audit pairs.
            shipment.ModifiedOn = shipment.CreatedOn;
            shipment.ModifiedBy = shipment.CreatedBy;

            var storedProcedureLibrary = new StoredProcedureLibrary();

            // The shipment reference is the next number the stored procedure library issues for
            // the Shipment reference type.
            shipment.ShipmentReference = storedProcedureLibrary.GetNextReferenceNumber(shipmentTypeToCreate.PersistenceManager, ReferenceNumberType.Shipment);

            return shipment;
        }

        /// <summary>
        /// Creates a shipment from an object. Currently only currently jobHeader and consolidation are supported
        /// </summary>
        /// <param name="persistenceManager"></param>
        /// <param name="objectToCreateFrom"></param>
        /// <returns>Newly created Shipment</returns>
        public static Shipment Create(PersistenceManager persistenceManager, object objectToCreateFrom)
        {
            // Null is rejected first; any type other than JobHeader or Consolidation ends in an
            // ArgumentException that names the actual type.
            if (objectToCreateFrom == null)
            {
                throw new ArgumentNullException("objectToCreateFrom");
            }

            if (objectToCreateFrom is JobHeader)
            {
                return CreateFromJobHeader(persistenceManager, objectToCreateFrom as JobHeader);
            }

            if (objectToCreateFrom is Consolidation)
            {
                return CreateFromConsolidation(persistenceManager, objectToCreateFrom as Consolidation);
            }

            throw new ArgumentException(string.Format(Resources.ShipmentCreateFromUnexpectedObjectTypeMessage, objectToCreateFrom.GetType()), "objectToCreateFrom");
        }

        public ShipmentContainer AddContainer()
        {
            // Caps the containers at 99, so the call made when 99 already exist throws.
            if (ShipmentContainers.Count == 99)
            {
                throw new InvalidOperationException("Maximum number 99 of Container reached.");
            }

            return ShipmentContainer.Create(this);
        }

        private static Shipment CreateFromConsolidation(PersistenceManager persistenceManager, Consolidation consolidation)
        {
            // Maps the consolidation type to a shipment type: air export, ocean export and road
            // import map to themselves, and any other consolidation type becomes road export.
            ShipmentType shipmentType =
                consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(consolidation.PersistenceManager)
                    ? ShipmentTypeDataRow.AirExport(persistenceManager)
                    : consolidation.ConsolidationType == ConsolidationTypeDataRow.OceanExport(consolidation.PersistenceManager)
                        ? ShipmentTypeDataRow.OceanExport(persistenceManager)
                        : consolidation.ConsolidationType == ConsolidationTypeDataRow.RoadImport(consolidation.PersistenceManager)
                            ? ShipmentTypeDataRow.RoadImport(persistenceManager) : ShipmentTypeDataRow.RoadExport(persistenceManager);

            var shipment = Create(shipmentType);
            // Fields are copied before Consolidation is set; the setter's finalisation check
            // passes because the new shipment is in the Created state.
            PopulateShipmentFromConsolidation(shipment, consolidation);

            shipment.Consolidation = consolidation;
            return shipment;
        }

        private static void PopulateShipmentFromConsolidation(Shipment shipment, Consolidation consolidation)
        {
            shipment.ShipmentCategory = GetShipmentCategory(consolidation.ConsolidationCategory);
            shipment.Origin = consolidation.OriginUnLocation;
            shipment.Destination = consolidation.DestinationUnLocation;
            shipment.Vessel = consolidation.Vessel;
            // Master is copied unless the shipment is road export or in the Master category; House
            // is always copied.
            if (shipment.ShipmentType != ShipmentTypeDataRow.RoadExport() && shipment.ShipmentCategory != ShipmentCategoryDataRow.Master())
            {
                shipment.Master = consolidation.MasterDocument;
            }
            shipment.House = consolidation.HouseDocument;
            shipment.ShipmentDate = consolidation.DepartureDate;
            shipment.MasterUcr = consolidation.MasterUcr;
            shipment.Consignor = consolidation.Consignor;
            shipment.Consignee = consolidation.Consignee;
            shipment.DeliveryDestinationShed = consolidation.DeliveryDestinationShed;
            shipment.DeliveryDestinationUnLocation = consolidation.DeliveryDestinationUnLocation;
            shipment.DeliveryTransportCountry = consolidation.DeliveryTransportCountry;
            shipment.DeliveryDestinationDate = consolidation.DeliveryDestinationDate;
            shipment.DeliveryTransportIdentity = consolidation.DeliveryTransportIdentity;
            shipment.DeliveryTransportMode = consolidation.DeliveryTransportMode;
            // Only air export copies the air carrier and flight number; every other type treats
            // TransportIdentity as the voyage and copies the ocean carrier.
            if (shipment.ShipmentType == ShipmentTypeDataRow.AirExport(shipment.PersistenceManager))
            {
                shipment.AirCarrier = consolidation.AirCarrier;
                shipment.FlightNumber = consolidation.TransportIdentity;
            }
            else
            {
                shipment.OceanCarrier = consolidation.OceanCarrier;
                shipment.Voyage = consolidation.TransportIdentity;
            }
        }

        private static ShipmentCategory GetShipmentCategory(ConsolidationCategory consolidationCategory)
        {
            PersistenceManager pm = consolidationCategory.PersistenceManager;

            // A master air waybill maps to a house air waybill, and a master bill of lading to a
            // house bill of lading; any other category maps to a co-load house air waybill.
            if (consolidationCategory == ConsolidationCategoryDataRow.MasterAirWaybill(pm))
            {
                return ShipmentCategoryDataRow.HouseAirwayBill(pm);
            }

            if (consolidationCategory == ConsolidationCategoryDataRow.MasterBillOfLading(pm))
            {
                return ShipmentCategoryDataRow.HouseBillOfLading(pm);
            }

            return ShipmentCategoryDataRow.CoLoadHouseAirwayBill(pm);
        }

        private static Shipment CreateFromJobHeader(PersistenceManager persistenceManager, JobHeader jobHeader)
        {
            ShipmentType shipmentType;

            // An unsupported job type throws before any shipment is created, so no reference
            // number is requested.
            if (jobHeader.JobType == JobTypeDataRow.AirExport(jobHeader.PersistenceManager))
                shipmentType = ShipmentTypeDataRow.AirExport(persistenceManager);
            else if (jobHeader.JobType == JobTypeDataRow.OceanImport(jobHeader.PersistenceManager))
                shipmentType = ShipmentTypeDataRow.OceanImport(persistenceManager);
            else if (jobHeader.JobType == JobTypeDataRow.OceanExport(jobHeader.PersistenceManager))
                shipmentType = ShipmentTypeDataRow.OceanExport(persistenceManager);
            else if (jobHeader.JobType == JobTypeDataRow.RoadImport(jobHeader.PersistenceManager))
                shipmentType = ShipmentTypeDataRow.RoadImport(persistenceManager);
            else if (jobHeader.JobType == JobTypeDataRow.RoadExport(jobHeader.PersistenceManager))
                shipmentType = ShipmentTypeDataRow.RoadExport(persistenceManager);
            else
                throw new ArgumentException(Resources.ShipmentCreateFromUnexpectedJobTypeMessage, "jobHeader");

            var shipment = Create(shipmentType);
            PopulateShipmentFromJob(shipment, jobHeader);

            // Links the job to the new shipment after the shipment's fields are filled.
            jobHeader.Shipment = shipment;
            return shipment;
        }

        /// <summary>
        /// Populates the shipment from job.
        /// </summary>
        /// <param name="shipment">The shipment.</param>
        /// <param name="jobHeader">The job header.</param>
        private static void PopulateShipmentFromJob(Shipment shipment, JobHeader jobHeader)
        {
            // Each job type has its own populate method, though all five run the same common copy;
            // an unmatched type copies nothing.
            if (jobHeader.JobType == JobTypeDataRow.AirExport(jobHeader.PersistenceManager))
                PopulateAirExportShipmentFromAirExportJob(shipment, jobHeader);
            else if (jobHeader.JobType == JobTypeDataRow.OceanImport(jobHeader.PersistenceManager))
                PopulateOceanImportShipmentFromOceanImportJob(shipment, jobHeader);
            else if (jobHeader.JobType == JobTypeDataRow.OceanExport(jobHeader.PersistenceManager))
                PopulateOceanExportShipmentFromOceanExportJob(shipment, jobHeader);
            else if (jobHeader.JobType == JobTypeDataRow.RoadImport(jobHeader.PersistenceManager))
                PopulateRoadImportShipmentFromRoadImportJob(shipment, jobHeader);
            else if (jobHeader.JobType == JobTypeDataRow.RoadExport(jobHeader.PersistenceManager))
                PopulateRoadExportShipmentFromRoadExportJob(shipment, jobHeader);
        }

        private static void PopulateRoadExportShipmentFromRoadExportJob(Shipment shipment, JobHeader jobHeader)
        {
            PopulateCommonShipmentFields(shipment, jobHeader);
        }

        private static void PopulateRoadImportShipmentFromRoadImportJob(Shipment shipment, JobHeader jobHeader)
        {
            PopulateCommonShipmentFields(shipment, jobHeader);
        }

        private static void PopulateOceanExportShipmentFromOceanExportJob(Shipment shipment, JobHeader jobHeader)
        {
            PopulateCommonShipmentFields(shipment, jobHeader);
        }

        private static void PopulateOceanImportShipmentFromOceanImportJob(Shipment shipment, JobHeader jobHeader)
        {
            PopulateCommonShipmentFields(shipment, jobHeader);
        }

        private static void PopulateAirExportShipmentFromAirExportJob(Shipment shipment, JobHeader jobHeader)
        {
            PopulateCommonShipmentFields(shipment, jobHeader);
        }

        private static void PopulateCommonShipmentFields(Shipment shipment, JobHeader jobHeader)
        {
            // Copies the goods, route, package count, weight and parties; carrier and document
            // fields keep their defaults.
            shipment.GoodsDescription = jobHeader.GoodsDescription;
            shipment.Origin = jobHeader.Origin;
            shipment.Destination = jobHeader.Destination;
            shipment.Packages = jobHeader.Packages;
            shipment.GrossWeight = jobHeader.GrossWeight;
            shipment.Consignor = jobHeader.Consignor;
            shipment.Consignee = jobHeader.Consignee;
        }

        private void DefaultCarrierCodeFromAirWaybillPrefix()
        {
            // Returns unless the shipment is air export and the cached prefix has at least three
            // characters.
            if (ShipmentType.IsBusinessObjectNull() || ShipmentType != ShipmentTypeDataRow.AirExport(PersistenceManager) || string.IsNullOrEmpty(m_AirWaybillPrefix) || m_AirWaybillPrefix.Length < 3)
            {
                return;
            }

            var results = PersistenceManager.GetEntities<AirCarrier>(RdbQueryLibrary.GetCarrierForAirWaybillPrefix(m_AirWaybillPrefix));
            // Only a single unambiguous match sets the carrier; no match, or several, leave
            // AirCarrier unchanged.
            if (results.Count == 1)
            {
                AirCarrier = results[0];
            }
        }

        private void AutoPopulateMucrFromMasterDocument()
        {
            if (ShipmentType.IsBusinessObjectNull() || ShipmentType != ShipmentTypeDataRow.AirExport(PersistenceManager))
            {
                return;
            }

            // A consolidated shipment takes its MasterUcr from the consolidation in
            // AddToConsolidation, so automatic derivation is skipped.
            if (!Consolidation.IsBusinessObjectNull())
            {
                return;
            }

            // Accepts three letters or three digits, then a dash and eight digits; for example,
            // 123-45678901 gives MasterUcr A:12345678901. Any other Master clears MasterUcr.
            if ((RegexLibrary.TestValid("^([A-Za-z]{3}|[0-9]{3})-[0-9]{8}$", Master)))
            {
                MasterUcr = string.Format("A:{0}{1}", Master.Substring(0, 3), Master.Substring(4, 8));
            }
            else
            {
                MasterUcr = string.Empty;
            }
        }

        /// <summary>
        /// Validates the shipment using matched validation
        /// </summary>
        /// <param name="validationType">Type of the validation to perform</param>
        /// <returns>Collection of validation results</returns>
        public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
        {
            // Validation is handed to the shared controller instance for the given type.
            return ShipmentValidationController.Instance.Validate(this, validationType);
        }

        /// <summary>
        /// Validates the shipment using matched validation
        /// </summary>
        /// <returns>Collection of validation results</returns>
        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            // The parameterless overload passes the enum's default value as the type.
            return ShipmentValidationController.Instance.Validate(this, default(FailedValidationType));
        }

        /// <summary>
        /// Determines if a shipment can be deleted
        /// </summary>
        /// <returns>IEnumerable{IFailedValidationResult}</returns>
        public IEnumerable<IFailedValidationResult> CanDelete()
        {
            // CanDelete is an iterator, so these checks run only when the result is enumerated,
            // and again on each enumeration.
            var consolidationAssociation = CheckConsolidationAssociation();
            if (consolidationAssociation != null)
            {
                yield return consolidationAssociation;
            }

            var shipmentFinalised = CheckShipmentFinalised();
            if (shipmentFinalised != null)
            {
                yield return shipmentFinalised;
            }
        }

        private IFailedValidationResult CheckShipmentFinalised()
        {
            if (IsShipmentFinalised() == false)
                return null;

            // Here finalised includes FinalisationInProgress, so a shipment that is part-way
            // through finalisation cannot be deleted.
            return new FailedValidationResult
            {
                ErrorMessage = Resources.ShipmentDeletionErrorMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "ShipmentIsFinalisedRule"
            };
        }

        private IFailedValidationResult CheckConsolidationAssociation()
        {
            if (Consolidation.IsBusinessObjectNull())
                return null;

            // The message includes the reference of the linked consolidation.
            return new FailedValidationResult
            {
                ErrorMessage = string.Format(Resources.AssociatedConsolidationXPreventsShipmentDeletionMessage, Consolidation.ConsolidationReference),
                ErrorType = FailedValidationType.Error,
                RuleName = "AssociatedConsolidationPreventsDeletionRule"
            };
        }

        /// <summary>
        /// If the shipment is valid for deletion then sets the IsDelete flag true.
        /// if shipment is new unsaved record then calls Delete,
        /// because IsDelete flag does not removes unsaved record.
        /// </summary>
        public void DeleteShipment()
        {
            // A row that was added and never saved is removed outright, without the deletion
            // checks; saved rows are soft-deleted below.
            if (RowState == DataRowState.Added)
            {
                Delete();
                return;
            }

            var validationResults = CanDelete();
            // Any failed check aborts with one exception built from all the results; the flag and
            // timestamp are set only when no check fails.
            if (validationResults.Count() > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(validationResults));
            }

            IsDeleted = true;
            ModifiedOn = DateTime.Now;
        }

        /// <summary>
        /// Adds the shipment to consolidation.
        /// </summary>
        /// <param name="consolidation">The consolidation.</param>
        public void AddToConsolidation(Consolidation consolidation)
        {
            // Unlike the Consolidation setter, this check has no road export master exception.
            if (IsShipmentFinalised())
            {
                throw new InvalidOperationException(Resources.ShipmentAlreadyFinalisedMessage);
            }

            Consolidation = consolidation;
            // Only a master air waybill or a co-load master house air waybill changes the
            // category; other consolidation categories leave it unchanged.
            if (consolidation.ConsolidationCategory == ConsolidationCategoryDataRow.MasterAirWaybill(PersistenceManager))
                ShipmentCategory = ShipmentCategoryDataRow.HouseAirwayBill(PersistenceManager);
            else if (consolidation.ConsolidationCategory == ConsolidationCategoryDataRow.ColoadMasterHouseAirWaybill(PersistenceManager))
                ShipmentCategory = ShipmentCategoryDataRow.CoLoadHouseAirwayBill(PersistenceManager);

            // Master is filled only when it is empty and the shipment is not road export; an
            // existing Master is kept.
            if (ShipmentType != ShipmentTypeDataRow.RoadExport() && string.IsNullOrEmpty(Master))
                Master = consolidation.MasterDocument;
            // Carrier, flight and date are overwritten whatever the shipment type.
            AirCarrier = consolidation.AirCarrier;
            FlightNumber = consolidation.TransportIdentity;
            ShipmentDate = consolidation.DepartureDate;

            // Origin and destination come from the consolidation only when the shipment has none,
            // whereas MasterUcr is always replaced.
            if (Origin.IsBusinessObjectNull())
                Origin = consolidation.OriginUnLocation;
            if (Destination.IsBusinessObjectNull())
                Destination = consolidation.DestinationUnLocation;
            MasterUcr = consolidation.MasterUcr;
        }

        /// <summary>
        /// Removes the shipment from consolidation.
        /// </summary>
        public void RemoveFromConsolidation()
        {
            // Nothing happens when no consolidation is linked, so repeated calls change nothing.
            if (Consolidation.IsBusinessObjectNull())
                return;

            // Setting the null entity goes through the Consolidation setter, which throws on a
            // finalised shipment unless it is a road export master.
            Consolidation = PersistenceManager.GetNullEntity<Consolidation>();
            Master = string.Empty;
            MasterUcr = string.Empty;
            ShipmentDate = null;

            // Air export also clears the carrier and flight, and ocean export clears only the
            // vessel; other types keep their transport fields.
            if (ShipmentType == ShipmentTypeDataRow.AirExport(PersistenceManager))
            {
                AirCarrier = PersistenceManager.GetNullEntity<AirCarrier>();
                FlightNumber = string.Empty;
            }
            else if (ShipmentType == ShipmentTypeDataRow.OceanExport(PersistenceManager))
            {
                Vessel = string.Empty;
            }

            IsPendingDisassociation = false;
        }


        /// <summary>
        /// Determines whether [is shipment finalised].
        /// </summary>
        /// <returns><c>true</c> if [is shipment finalised] otherwise, <c>false</c>.</returns>
        private bool IsShipmentFinalised()
        {
            // FinalisationInProgress counts as finalised, so every lock based on this method
            // already applies while finalisation is running.
            return !this.ShipmentState.IsNullEntity &&
                (this.ShipmentState == ShipmentStateDataRow.ShipmentFinalised(PersistenceManager) || this.ShipmentState == ShipmentStateDataRow.FinalisationInProgress(PersistenceManager));
        }

        /// <summary>
        /// Determines whether this shipment can be finalised
        /// </summary>
        /// <returns>IEnumerable{IFailedValidationResult}</returns>
        public IEnumerable<IFailedValidationResult> ValidateForFinalisation()
        {
            List<IFailedValidationResult> validationResults = new List<IFailedValidationResult>();
            // Job status errors come first, followed by the Error results from the finalisation
            // controller.
            ValidateJobsFinalisationStatus(validationResults);
            validationResults.AddRange(ShipmentFinalisationValidation.ShipmentFinalisationController.Instance.Validate(this, FailedValidationType.Error));
            return validationResults;
        }

        private void ValidateJobsFinalisationStatus(List<IFailedValidationResult> validationResults)
        {
            // Deleted jobs are ignored; each remaining job whose status is not Ok or DepOk adds
            // one error naming its job reference.
            var invalidJobsQuery = from jobHeader in JobHeaders.Where(x => !x.IsDeleted)
                                   let finalisationStatus = jobHeader.DetermineFinalisationStatus()
                                   where finalisationStatus != JobHeaderFinalisationStatus.Ok &&
                                         finalisationStatus != JobHeaderFinalisationStatus.DepOk
                                   select new FailedValidationResult
                                              {
                                                  ErrorMessage = string.Format(Resources.ShipmentAssociatedJobIsNotInFinalisableStateRuleMessage, jobHeader.JobReference),
                                                  ErrorType = FailedValidationType.Error,
                                                  RuleName = "JobNotInFinalisableStateRule"
                                              };
            validationResults.AddRange(invalidJobsQuery);
        }

        /// <summary>
        /// Determines whether [is valid for fallback finalisation complete] [the specified shipment].
        /// </summary>
        /// <returns>IEnumerable{IFailedValidationResult}</returns>
        public IEnumerable<IFailedValidationResult> ValidatePriorToFinalisationInFallback()
        {
            IList<IFailedValidationResult> validationResults = new List<IFailedValidationResult>();
            // Fallback validation differs from ValidatePriorToFinalisation only in its first
            // checks: offline declarations and authorisation references replace the
            // job-declaration association check, and the other six checks run in the same order.
            ValidateOfflineDeclarations(validationResults);
            ValidateJobsForAuthorisationReference(validationResults);
            ValidateCategory(validationResults);
            ValidateCategoryType(validationResults);
            ValidateJobHeaders(validationResults);
            ValidateMasterDocument(validationResults);
            ValidateHouseDocument(validationResults);
            ValidateCarrierDetails(validationResults);

            return validationResults;
        }

        internal void ValidateJobsForAuthorisationReference(IList<IFailedValidationResult> validationResults)
        {
            // Runs over every job, deleted ones included.
            foreach (var job in JobHeaders)
            {
                // Only EFD, ESP and ELP declarations count as export declarations for the
                // authorisation check.
                var validExportDeclarations = from x in job.Declarations
                                              where x.DeclarationType == DeclarationTypeDataRow.EFD(x.PersistenceManager) ||
                                                    x.DeclarationType == DeclarationTypeDataRow.ESP(x.PersistenceManager) ||
                                                    x.DeclarationType == DeclarationTypeDataRow.ELP(x.PersistenceManager)
                                              select x;

                // A job with none of these declarations is checked on its own customs
                // authorisation reference; otherwise each of its export declarations is checked
                // instead.
                if (validExportDeclarations.Any() == false)
                {
                    ValidateJobForAuthorisationReference(validationResults, job.JobReference, job.CustomsAuthorisationReference);
                }
                else
                {
                    ValidateDeclarationsForAuthorisationReference(validationResults, validExportDeclarations, job.JobReference);
                }
            }
        }

        private void ValidateJobForAuthorisationReference(IList<IFailedValidationResult> validationResults, string jobReference, string jobCustomsAuthorisationReference)
        {
            // A populated reference passes whatever the agent type.
            if (string.IsNullOrEmpty(jobCustomsAuthorisationReference) == false)
            {
                return;
            }

            int agentType = GetAirExportFallbackAgentType();
            // Only agent type 1 requires the reference; any other value, including 0 when no
            // organisation exists, adds nothing.
            if (agentType == 1)
            {
                validationResults.Add(new FailedValidationResult
                {
                    ErrorMessage = string.Format("Job {0} does not have a customs authorisation reference.", jobReference),
                    ErrorType = FailedValidationType.Error,
                    RuleName = "JobShouldHaveACustomsAuthorisationReferenceRule"
                });
            }
        }

        private void ValidateDeclarationsForAuthorisationReference(IList<IFailedValidationResult> validationResults, IEnumerable<Declaration> declarations, string jobReference)
        {
            // The agent type needs a query, so it is fetched at most once per call, and only when
            // a declaration fails both checks below.
            bool checkedAgentType = false;
            int frontierAgentAgeTypeTwo = 0;
            foreach (var declaration in declarations)
            {
                // Declarations that are accepted and permitted to progress, accepted and departed,
                // or MUCR closed need no AI statement.
                if (IsDeclarationStateOk(declaration))
                    continue;
                // Declarations with a qualifying AI statement also pass; only the rest can raise
                // the agent type 1 error.
                if (IsDeclarationAuthorisationReferenceExists(declaration))
                    continue;

                if (checkedAgentType == false)
                {
                    frontierAgentAgeTypeTwo = GetAirExportFallbackAgentType();
                    checkedAgentType = true;
                }

                //Agent Type One
                if (frontierAgentAgeTypeTwo == 1)
                {
                    // One error is added for each failing declaration, naming its DUCR and job
                    // reference.
                    validationResults.Add(new FailedValidationResult
                        {
                            ErrorMessage = string.Format("Declaration with DUCR {0} of Job {1} does not contain mandatory AI Statement at header level for Agent Type '1 - Export goods with P2P or specific authorisation'", declaration.DeclarationUcr, jobReference),
                            ErrorType = FailedValidationType.Error,
                            RuleName ="JobShouldHaveNonAcceptedFrontierDeclarationWithMandatoryAiStatementForFallbackType1AgentRule"

                        });
                }
            }
        }

        private bool IsDeclarationStateOk(Declaration declaration)
        {
            return declaration.DeclarationStatus == DeclarationStatusDataRow.AcceptedAndPermittedToProgress(declaration.PersistenceManager)
                   || declaration.DeclarationStatus == DeclarationStatusDataRow.AcceptedAndDeparted(declaration.PersistenceManager)
                   || declaration.DeclarationStatus == DeclarationStatusDataRow.MucrClosed(declaration.PersistenceManager);
        }

        /// <summary>
        /// True only when the declaration has a SAD header with at least one AI statement whose
        /// code is exactly FBK01 or FBK02; a missing header counts as having no reference.
        /// </summary>
        private bool IsDeclarationAuthorisationReferenceExists(Declaration declaration)
        {
            //Mandatory Authorisation check at header level.
            if (declaration.SadHeader.IsBusinessObjectNull() || declaration.SadHeader.AIStatements.Any(x => !x.AIStatementCode.IsNullEntity && !string.IsNullOrEmpty(x.AIStatementCode.Code) && (x.AIStatementCode.Code.Equals("FBK01") || x.AIStatementCode.Code.Equals("FBK02"))) == false)
            {
                return false;
            }

            return true;
        }

        internal void ValidateOfflineDeclarations(IList<IFailedValidationResult> validationResults)
        {
            // Flattens every job's declarations and keeps the OLE ones; each adds an error naming
            // its offline entry reference and its job.
            var offlineDeclarations = (from c in JobHeaders.SelectMany(job => job.Declarations, (job, declaration) => new { job, declaration })
                                       where c.declaration.DeclarationType == DeclarationTypeDataRow.OLE(PersistenceManager)
                                       select c.declaration).ToArray();

            if (offlineDeclarations.Any() == false)
            {
                return;
            }

            foreach (var declaration in offlineDeclarations)
            {
                validationResults.Add(new FailedValidationResult
                {
                    ErrorType = FailedValidationType.Error,
                    ErrorMessage = string.Format("Offline entry: {0}, associated with Job: {1}, prevents finalisation when Export Fallback is enabled.", declaration.OfflineEntry.ConsignmentReference, declaration.JobHeader.JobReference),
                    RuleName = "DeclarationCannotBeOfflineRule"
                });
            }
        }

        private int GetAirExportFallbackAgentType()
        {
            // The query has no filter, so the first Organisation returned supplies the agent type,
            // and having none gives 0.
            RdbQuery qry = new RdbQuery(typeof(Organisation));
            Organisation organisation = PersistenceManager.GetEntity<Organisation>(qry);
            if (organisation.IsNullEntity)
            {
                return 0;
            }

            return organisation.AirExportFallbackAgentType;
        }

        /// <summary>
        /// Determines whether [is valid for standard complete] [the specified shipment].
        /// </summary>
        /// <returns>IEnumerable{IFailedValidationResult}</returns>
        public IEnumerable<IFailedValidationResult> ValidatePriorToFinalisation()
        {
            IList<IFailedValidationResult> validationResults = new List<IFailedValidationResult>();
            // Standard finalisation first requires a declaration link on the jobs, then runs the
            // shared category, job, document and carrier checks.
            ValidateJobsAssociatedToDeclarations(validationResults);
            ValidateCategory(validationResults);
            ValidateCategoryType(validationResults);
            ValidateJobHeaders(validationResults);
            ValidateMasterDocument(validationResults);
            ValidateHouseDocument(validationResults);
            ValidateCarrierDetails(validationResults);

            return validationResults;
        }

        private void ValidateJobsAssociatedToDeclarations(IList<IFailedValidationResult> validationResults)
        {
            string jobsNotAssociatedToDeclaration = null;

            // Adds one error for the whole shipment when no job has a non-ESD declaration, a
            // qualifying CDS declaration or a CDS offline export declaration.
            if (ContainsChiefDeclaration() == false && ContainsCdsDeclaration() == false && ContainsCdsOfflineExportDeclaration() == false)
            {
                validationResults.Add(new FailedValidationResult
                                          {
                                              ErrorMessage = string.Format(Resources.ShipmentContainsJobWhichIsNotAssociatedToDeclaration, jobsNotAssociatedToDeclaration),
                                              ErrorType = FailedValidationType.Error,
                                              RuleName = "JobShouldBeAssociatedToDeclarationRule"
                                          });
            }

        }


        private bool ContainsChiefDeclaration()
        {
            // Any job declaration whose declaration type is not ESD satisfies the check.
            return (from c in JobHeaders.SelectMany(job => job.JobDeclarations, (job, jobDeclaration) => new { job, jobDeclaration })
                    where c.jobDeclaration.Declaration.DeclarationType != DeclarationTypeDataRow.ESD(c.jobDeclaration.PersistenceManager)
                    select c.jobDeclaration.Declaration).Any();
        }

        private bool ContainsCdsDeclaration()
        {
            return JobHeaders.SelectMany(jobHeader => jobHeader.JobTaskStatuses, (jobHeader, jobHeaderJobTaskStatus) => new { jobHeader, jobHeaderJobTaskStatus })
                .Where(c => c.jobHeaderJobTaskStatus?.CdsDeclaration != null)
                .Select(c => c.jobHeaderJobTaskStatus)
                .Any(jobHeaderJobTaskStatus =>
                {
                    // A task status qualifies when its CDS declaration has no internal type ID, or
                    // one that differs from the fixed GUID below.
                    var internalDeclarationTypeId = jobHeaderJobTaskStatus?.CdsDeclaration.InternalDeclarationTypeID;

                    return internalDeclarationTypeId == null || internalDeclarationTypeId != Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF");
                });
        }

        private bool ContainsCdsOfflineExportDeclaration()
        {
            // Any task status with a CDS offline export declaration satisfies the check.
            return JobHeaders.SelectMany(jobHeader => jobHeader.JobTaskStatuses, (jobHeader, jobHeaderJobTaskStatus) => new { jobHeader, jobHeaderJobTaskStatus })
                .Where(c => c.jobHeaderJobTaskStatus?.CdsOfflineExportDeclaration != null)
                .Select(c => c.jobHeaderJobTaskStatus).Any();
        }

        private void ValidateCategory(IList<IFailedValidationResult> validationResults)
        {
            // Only reports a missing category; ValidateCategoryType skips that case, so it does
            // not produce a second error.
            if (ShipmentCategory.IsBusinessObjectNull() == false)
            {
                return;
            }

            validationResults.Add(new FailedValidationResult
            {
                ErrorMessage = Resources.ShipmentCategoryRequiredForFinalisingRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "MissingShipmentCategoryRule"
            });
        }

        private void ValidateCategoryType(IList<IFailedValidationResult> validationResults)
        {
            if (ShipmentCategory.IsBusinessObjectNull())
            {
                return;
            }

            // Master bill of lading, basic air waybill, back-to-back house air waybill and Master
            // are the only categories that can be finalised; any other adds an error naming its
            // description.
            if (ShipmentCategory == ShipmentCategoryDataRow.MasterBillOfLading(PersistenceManager) ||
                ShipmentCategory == ShipmentCategoryDataRow.BasicAirwayBill(PersistenceManager) ||
                ShipmentCategory == ShipmentCategoryDataRow.BackToBackHouseAirwayBill(PersistenceManager) ||
                ShipmentCategory == ShipmentCategoryDataRow.Master(PersistenceManager))
            {
                return;
            }

            validationResults.Add(new FailedValidationResult
            {
                ErrorMessage = string.Format(Resources.ShipmentIsInvalidCategoryForFinalisingRuleMessage, ShipmentCategory.Description),
                ErrorType = FailedValidationType.Error,
                RuleName = "InvalidShipmentCategoryRule"

            });
        }

        private void ValidateJobHeaders(IList<IFailedValidationResult> validationResults)
        {
            // At least one job, deleted or not, must be attached.
            if (JobHeaders.Count > 0)
            {
                return;
            }
            validationResults.Add(new FailedValidationResult
                {
                    ErrorMessage = Resources.ShipmentJobHeadersAreRequiredRuleMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "JobHeadersAreRequiredRule"
                });
        }

        private void ValidateMasterDocument(IList<IFailedValidationResult> validationResults)
        {
            // These four categories require a Master, and a house air waybill requires it to be
            // empty; all other categories, including none, are not checked.
            if (ShipmentCategory == ShipmentCategoryDataRow.BasicAirwayBill(PersistenceManager) ||
                ShipmentCategory == ShipmentCategoryDataRow.MasterBillOfLading(PersistenceManager) ||
                ShipmentCategory == ShipmentCategoryDataRow.BackToBackHouseAirwayBill(PersistenceManager) ||
                ShipmentCategory == ShipmentCategoryDataRow.Master(PersistenceManager))
            {
                CheckMandatoryMasterDocument(validationResults);
            }
            else if (ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(PersistenceManager))
            {
                CheckForEmptyMasterBill(validationResults);
            }
        }

        private void CheckForEmptyMasterBill(IList<IFailedValidationResult> validationResults)
        {
            // The error is raised when Master is populated, because a house air waybill must not
            // carry a master document.
            if (string.IsNullOrEmpty(Master))
            {
                return;
            }

            string ruleMessage = Resources.ShipmentAirMasterDocumentNotPopulatedRuleMessage;

            validationResults.Add(new FailedValidationResult
            {
                ErrorMessage = ruleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "MasterDocumentNotPopulatedRule"
            });
        }

        private void CheckMandatoryMasterDocument(IList<IFailedValidationResult> validationResults)
        {
            if (string.IsNullOrEmpty(Master) == false)
            {
                return;
            }

            string ruleMessage;

            // The message depends on the type: air export, ocean export, and road for every other
            // type.
            if (ShipmentType == ShipmentTypeDataRow.AirExport(PersistenceManager))
            {
                ruleMessage = Resources.ShipmentAirMasterDocumentMandatoryRuleMessage;
            }
            else if (ShipmentType == ShipmentTypeDataRow.OceanExport(PersistenceManager))
            {
                ruleMessage = Resources.ShipmentOceanMasterDocumentMandatoryRuleMessage;
            }
            else
            {
                ruleMessage = Resources.ShipmentRoadMasterDocumentMandatoryRuleMessage;
            }

            validationResults.Add(new FailedValidationResult
            {
                ErrorMessage = ruleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "MasterDocumentMandatoryRule"
            });
        }

        private void ValidateHouseDocument(IList<IFailedValidationResult> validationResults)
        {
            // These four house categories require House; every other category, including none,
            // requires House to be empty.
            if (ShipmentCategory == ShipmentCategoryDataRow.CoLoadHouseAirwayBill(PersistenceManager) ||
                ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(PersistenceManager) ||
                ShipmentCategory == ShipmentCategoryDataRow.HouseBillOfLading(PersistenceManager) ||
                ShipmentCategory == ShipmentCategoryDataRow.BackToBackHouseAirwayBill(PersistenceManager))
            {
                CheckForMandatoryHouseBill(validationResults);
            }
            else
            {
                CheckForEmptyHouseBill(validationResults);
            }
        }

        private void CheckForEmptyHouseBill(IList<IFailedValidationResult> validationResults)
        {
            // The error fires only when House is populated for a category that is not a house
            // category.
            if (string.IsNullOrEmpty(House))
            {
                return;
            }

            // Air export gets the air message, and every other type gets the ocean message.
            string ruleMessage = (ShipmentType == ShipmentTypeDataRow.AirExport(PersistenceManager))
                                             ? Resources.ShipmentAirHouseDocumentNotPopulatedRuleMessage
                                             : Resources.ShipmentOceanHouseDocumentNotPopulatedRuleMessage;

            validationResults.Add(new FailedValidationResult
            {
                ErrorMessage = ruleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "HouseDocumentShouldNotBePopulatedRule"
            });
        }

        private void CheckForMandatoryHouseBill(IList<IFailedValidationResult> validationResults)
        {
            if (!string.IsNullOrEmpty(House))
            {
                return;
            }

            string ruleMessage = (ShipmentType == ShipmentTypeDataRow.AirExport(PersistenceManager))
                                     ? Resources.ShipmentAirHouseDocumentMandatoryRuleMessage
                                     : Resources.ShipmentOceanHouseDocumentMandatoryRuleMessage;

            validationResults.Add(new FailedValidationResult
            {
                ErrorMessage = ruleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "HouseDocumentMandatoryRule"
            });
        }

        private void ValidateCarrierDetails(IList<IFailedValidationResult> validationResults)
        {
            // Passes when air export has a carrier and flight, ocean export has a carrier and
            // voyage, or road export has a voyage and master; any other combination, including
            // types other than these three, adds one error.
            if (ShipmentType == ShipmentTypeDataRow.AirExport(PersistenceManager) && AirCarrier.IsBusinessObjectNull() == false &&
                string.IsNullOrEmpty(FlightNumber) == false)
                return;
            if (ShipmentType == ShipmentTypeDataRow.OceanExport(PersistenceManager) && OceanCarrier.IsBusinessObjectNull() == false &&
                string.IsNullOrEmpty(Voyage) == false)
                return;
            if (ShipmentType == ShipmentTypeDataRow.RoadExport(PersistenceManager) && string.IsNullOrEmpty(Voyage) == false && string.IsNullOrEmpty(Master) == false)
                return;

            string ruleMessage;

            if (ShipmentType == ShipmentTypeDataRow.AirExport(PersistenceManager))
            {
                ruleMessage = Resources.ShipmentAirCarrierAndVoyageMandatoryRuleMessage;
            }
            else if (ShipmentType == ShipmentTypeDataRow.OceanExport(PersistenceManager))
            {
                ruleMessage = Resources.ShipmentOceanCarrierAndVoyageMandatoryRuleMessage;
            }
            else
            {
                // Every type other than air export and ocean export gets the road message.
                ruleMessage = Resources.ShipmentRoadVehicleRegAndMasterUcrRuleMessage;
            }

            validationResults.Add(new FailedValidationResult
            {
                ErrorMessage = ruleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "CarrierAndVoyageMandatoryRule"
            });
        }


        /// <summary>
        /// Marks the tasks associated with the shipment task on each job as Incomplete
        /// </summary>
        private void UncompleteTasksOnJobs()
        {
            foreach (JobHeader jobHeader in JobHeaders)
            {
                // Finds the job's task status whose task key is the shipment task and marks it
                // incomplete through the job; jobs without one are skipped.
                JobTaskStatus jts = jobHeader.JobTaskStatuses.FirstOrDefault(x => x.JobTask.TaskKey == "jobTask://shipment");
                if (jts.IsBusinessObjectNull() == false)
                {
                    jobHeader.IncompleteTask(jts);
                }
            }
        }

        /// <summary>
        /// Indicates whether or not the shipment is in a completed state that displays the tick...
        /// </summary>
        /// <returns>True/False</returns>
        public bool IsShipmentTaskComplete()
        {
            // True only when the shipment is finalised or in progress and the shipment date is
            // before today; for example, yesterday gives true, while today or no date gives false.
            if (IsShipmentFinalised())
            {
                if (ShipmentDate.HasValue)
                {
                    return ShipmentDate.Value < DateTime.Today;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether [is ec shipment].
        /// </summary>
        /// <returns><c>true</c> if [is ec shipment] otherwise, <c>false</c>.</returns>
        internal bool IsEcShipment()
        {
            // Both origin and destination must be set, and both of their countries must belong to
            // the country group named EU.
            return CheckOriginWithinEc() && CheckDestinationWithinEc();
        }

        private bool CheckDestinationWithinEc()
        {
            // A missing destination makes the shipment non-EC; a missing origin is handled the
            // same way below.
            if (Destination.IsBusinessObjectNull())
                return false;

            return
                Destination.Country.CountryGroupMemberships.Where(
                    countryGroupMembership => countryGroupMembership.CountryGroup.CountryGroupName == "EU")
                    .Count() > 0;
        }

        private bool CheckOriginWithinEc()
        {
            if (Origin.IsBusinessObjectNull())
                return false;

            return
                Origin.Country.CountryGroupMemberships.Where(
                    countryGroupMembership => countryGroupMembership.CountryGroup.CountryGroupName == "EU")
                    .Count() > 0;
        }

        /// <summary>
        /// Check for unique master record.
        /// </summary>
        /// <remarks>This validation is only applicable to ABWBasicAirWaybill and AMBTransportDocument Shipment Categories</remarks>
        public bool CheckForUniqueMasterRecord()
        {
            // Only the basic air waybill and master bill of lading categories are checked; all
            // others count as unique.
            if (ShipmentCategory != ShipmentCategoryDataRow.BasicAirwayBill(PersistenceManager) &&
                ShipmentCategory != ShipmentCategoryDataRow.MasterBillOfLading(PersistenceManager))
            {
                return true;
            }

            // Other shipments are read from the data source only, then consolidations with the
            // same Master are read; unique means both queries return nothing.
            EntityList<Shipment> otherShipments = PersistenceManager.GetEntities<Shipment>(ShipmentQueries.GetOtherShipmentWithSameMasterAndHouse(this), QueryStrategy.DataSourceOnly);
            IList<Consolidation> consolidations = PersistenceManager.GetEntities<Consolidation>(ConsolidationQueries.GetConsolidationByMaster(Master));

            if (otherShipments.Count == 0 && consolidations.Count == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Operations to determine whether or not a shipment is eligible to be finalised to EC status rather
        /// than CE status.
        /// </summary>
        /// <returns>True if shipment is declared to goods off/destined for EC</returns>
        public bool CheckEcStatusForFinalisation()
        {
            // Requires an origin and a destination, every job at status C, and both ends within
            // the EU group; the checks stop at the first failure.
            if (Origin.IsBusinessObjectNull() || Destination.IsBusinessObjectNull())
            {
                return false;
            }

            if (CheckAllJobsEcStatus() == false)
            {
                return false;
            }

            return IsEcShipment();
        }

        /// <summary>
        /// Determines whether [is valid ce ecshipment] [the specified shipment].
        /// </summary>
        internal bool CheckAllJobsEcStatus()
        {
            // Without this guard, All would return true when there are no jobs; a shipment with no
            // jobs is treated as not EC-eligible.
            if (JobHeaders.Count == 0)
            {
                return false;
            }

            // Every job must have CommunityTransitStatus C; a single job with any other status
            // fails the shipment.
            return JobHeaders.All(x => x.CommunityTransitStatus == CommunityTransitDataRow.C(this.PersistenceManager));
        }

        public IEnumerable<IFailedValidationResult> ValidateCanSendFhl()
        {
            // The state rule runs first and only here; ValidateCanSendFhlMessage holds the checks
            // that do not depend on state.
            var shipmentMustBeCorrectState = DoValidation(new ShipmentMustBeCorrectState());
            if (shipmentMustBeCorrectState != null)
            {
                yield return shipmentMustBeCorrectState;
            }

            foreach (var validationResult in ValidateCanSendFhlMessage())
            {
                yield return validationResult;
            }
        }

        public IEnumerable<IFailedValidationResult> ValidateCanSendFhlMessage()
        {
            // Each rule runs in turn and every failure is yielded, so callers see all the failing
            // rules, not just the first.
            var shipmentCarrierMustBeConfigured = DoValidation(new ShipmentCarrierMustBeConfigured());
            if (shipmentCarrierMustBeConfigured != null)
            {
                yield return shipmentCarrierMustBeConfigured;
            }

            var shipmentMustBeCorrectCategory = DoValidation(new ShipmentMustBeCorrectCategory());
            if (shipmentMustBeCorrectCategory != null)
            {
                yield return shipmentMustBeCorrectCategory;
            }

            var shipmentMustBeCorrectType = DoValidation(new ShipmentMustBeCorrectType());
            if (shipmentMustBeCorrectType != null)
            {
                yield return shipmentMustBeCorrectType;
            }

            var shipmentMustHaveCarrier = DoValidation(new ShipmentMustHaveCarrier());
            if (shipmentMustHaveCarrier != null)
            {
                yield return shipmentMustHaveCarrier;
            }

            var shipmentMustHaveConsignee = DoValidation(new ShipmentMustHaveConsignee());
            if (shipmentMustHaveConsignee != null)
            {
                yield return shipmentMustHaveConsignee;
            }

            var shipmentMustHaveConsignor = DoValidation(new ShipmentMustHaveConsignor());
            if (shipmentMustHaveConsignor != null)
            {
                yield return shipmentMustHaveConsignor;
            }

            var shipmentMustHaveDestinationPort = DoValidation(new ShipmentMustHaveDestinationPort());
            if (shipmentMustHaveDestinationPort != null)
            {
                yield return shipmentMustHaveDestinationPort;
            }

            var shipmentMustHaveGoodsDescription = DoValidation(new ShipmentMustHaveGoodsDescription());
            if (shipmentMustHaveGoodsDescription != null)
            {
                yield return shipmentMustHaveGoodsDescription;
            }

            var shipmentMustHaveGrossWeight = DoValidation(new ShipmentMustHaveGrossWeight());
            if (shipmentMustHaveGrossWeight != null)
            {
                yield return shipmentMustHaveGrossWeight;
            }

            var shipmentMustHaveHouse = DoValidation(new ShipmentMustHaveHouse());
            if (shipmentMustHaveHouse != null)
            {
                yield return shipmentMustHaveHouse;
            }

            var shipmentMustHaveMaster = DoValidation(new ShipmentMustHaveMaster());
            if (shipmentMustHaveMaster != null)
            {
                yield return shipmentMustHaveMaster;
            }

            var shipmentMustHaveOriginPort = DoValidation(new ShipmentMustHaveOriginPort());
            if (shipmentMustHaveOriginPort != null)
            {
                yield return shipmentMustHaveOriginPort;
            }

            var shipmentMustHavePackages = DoValidation(new ShipmentMustHavePackages());
            if (shipmentMustHavePackages != null)
            {
                yield return shipmentMustHavePackages;
            }

            var shipmentMustHaveValidConsignee = DoValidation(new ShipmentMustHaveValidConsignee());
            if (shipmentMustHaveValidConsignee != null)
            {
                yield return shipmentMustHaveValidConsignee;
            }

            var shipmentMustHaveValidConsignor = DoValidation(new ShipmentMustHaveValidConsignor());
            if (shipmentMustHaveValidConsignor != null)
            {
                yield return shipmentMustHaveValidConsignor;
            }
        }

        private IFailedValidationResult DoValidation(IValidationRule rule)
        {
            // A passing rule gives null, which callers skip; a failing rule becomes a result whose
            // ErrorType is the rule's RuleType cast to FailedValidationType.
            if (rule.Execute(this))
                return null;

            return new FailedValidationResult
            {
                ErrorMessage = rule.InvalidMessage,
                ErrorType = (FailedValidationType)rule.RuleType,
                RuleName = rule.RuleName
            };
        }
    }
}
