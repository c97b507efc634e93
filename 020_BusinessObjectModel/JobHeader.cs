/*
 * Models a job as a data-row entity tied to its task statuses, its links to three kinds of
 * declaration (Declaration, CdsDeclaration and CdsOfflineExportDeclaration), an agent inventory
 * record and a shipment, and works out what still blocks its finalisation. Most public Can methods
 * build their results from small private checks that each return one failed validation result or
 * null, and the matching mutators (the Shipment setter, RemoveShipment, AddNewShipment and Delete)
 * run those checks themselves and throw InvalidOperationException with the combined message.
 * Declaration and inventory links are made and broken through
 * JobAgentInventoryDeclarationLinkManager. Task rows come from AddTask, which gives each a display
 * order and a name built from its task key. References are cleared by assigning null entities from
 * the PersistenceManager, and several removals only set IsDeleted, so many queries here filter on
 * that flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
using CYRETIX.Sequoia.BusinessObjectModel.JobTaskValidation;
using CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation;
using CYRETIX.Sequoia.BusinessObjectModel.JobValidation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Sealed job entity built on the generated JobHeaderDataRow. It is marked serializable and
    /// implements IDeclarationInformation, whose RemoveJobTask event is declared at the end of the
    /// class.
    /// </summary>
    [Serializable]
    public sealed class JobHeader : JobHeaderDataRow, IDeclarationInformation
    {
        /// <summary>
        /// The parameterless constructor is private and forwards a null DataRowBuilder to the
        /// public row constructor.
        /// </summary>
        private JobHeader() : this(null)
        {

        }

        /// <summary>
        /// Declaration status IDs that count as finished for a CdsDeclaration when
        /// DetermineFinalisationStatus runs. CanSetCdsDeclarationStatus reports a blocking status
        /// as soon as any linked CdsDeclaration has an ID outside these 24 values. The list belongs
        /// to the instance and is only read.
        /// </summary>
        private IList<Guid> m_CdsValidFinalisationStatuses = new List<Guid>
                                                                 {
                                                                     Guid.Parse("CE4617EC-29C3-4B99-A640-A8F0010176F6"),
                                                                     Guid.Parse("A6054B4C-AF15-458E-AEA8-1876BB2F1341"),
                                                                     Guid.Parse("63040700-6207-4481-9716-D96CA34C5C2A"),
                                                                     Guid.Parse("17CEFC4D-8857-4CC1-BB2E-5629C0FA4C8D"),
                                                                     Guid.Parse("71B0E8CA-6A1E-42AB-86BB-FA2CED586529"),
                                                                     Guid.Parse("6589AFD5-B912-454D-A3A5-AF87D9881F60"),
                                                                     Guid.Parse("4CF011B5-B959-4935-9898-B8F186C864A4"),
                                                                     Guid.Parse("4E250FF3-EAAD-4CD9-9B4F-CEDC0B139A72"),
                                                                     Guid.Parse("06B03354-3451-4EFD-AE57-7349C42E547C"),
                                                                     Guid.Parse("DA57AC15-53A8-4770-8A67-A8F001018299"),
                                                                     Guid.Parse("A5D1C13A-04D8-46FD-B9B7-0C4709386AD5"),
                                                                     Guid.Parse("014622FA-07DB-473E-9694-7DC1DCE1ECFE"),
                                                                     Guid.Parse("9CD97592-F7B2-4B2D-B16B-132187445152"),
                                                                     Guid.Parse("FE395700-A7F6-4661-9EA4-A67A1F82DDC4"),
                                                                     Guid.Parse("EC11601A-6241-4D5A-BA23-A8F001019562"),
                                                                     Guid.Parse("11000F68-929C-4E1F-884A-B8FB4E86F873"),
                                                                     Guid.Parse("21CF4ECD-20C1-4070-A2CA-3BDF8BCDCEB3"),
                                                                     Guid.Parse("FC4C2802-88FD-4D4C-BF05-A8F001019041"),
                                                                     Guid.Parse("466A27B5-AD3F-400A-86CC-D388A94A88C4"),
                                                                     Guid.Parse("5A00C980-CD10-4151-A1EC-76B45D522A51"),                                                                     
                                                                     Guid.Parse("08102C5D-79CD-435B-99CE-A8F00101283F"),
                                                                     Guid.Parse("9A7F1894-ABA3-40E5-B67D-0EBDB032F54B"),
                                                                     Guid.Parse("C3A71A8E-8037-4B09-9A38-653AD0F03FC9"),
                                                                     Guid.Parse("F06FA88B-208F-4CA3-81FD-A8F00101BE4C")
                                                                 };


        /// <summary>
        /// Status ID that IsValidForMucr refuses even when the unique consignment reference
        /// matches. ValidateCdsOfflineExportDeclarationStatus compares against the same value,
        /// written inline as its first ID.
        /// </summary>
        private Guid m_CdsOfflineExportDeclarationDucrDoesNotExistState = new Guid("A134A328-DDBE-4A9E-BB54-C150032DEF34");

        /// <summary>
        /// Finished status IDs for CdsOfflineExportDeclaration rows, read by
        /// CanSetCdsOfflineExportDeclarationStatus in the same way as the CDS list above: one
        /// declaration outside these three values is enough to report a declaration-status block.
        /// </summary>
        private IList<Guid> m_CdsOfflineExportValidFinalisationStatuses = new List<Guid>
                                                                             {
                                                                                 Guid.Parse("6BDBFE4E-B067-4787-B44C-6FE4C5038C14"),
                                                                                 Guid.Parse("0F6C8355-D996-45C6-BA49-A172D709DAAA"),
                                                                                 Guid.Parse("C3A71A8E-8037-4B09-9A38-653AD0F03FC9")
                                                                             };

        /// <summary>
        /// Row constructor used by the data-row infrastructure; all state lives in the base row.
        /// </summary>
        public JobHeader(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Returns the instance itself as a property value.
        /// </summary>
        public JobHeader Self
        {
            get { return this; }
        }

        /// <summary>
        /// The job's inventory is read through its JobAgentInventory link row. Writing it hands the
        /// relinking to JobAgentInventoryDeclarationLinkManager and then raises a change
        /// notification. Callers clear it by assigning a null entity from PersistenceManager, as
        /// MaintainJobLinks and RemoveTask do.
        /// </summary>
        public AgentInventory AgentInventory
        {
            get
            {
                return JobAgentInventory.AgentInventory;
            }

            set
            {
                JobAgentInventoryDeclarationLinkManager.LinkJobHeaderToAgentInventory(this, value);
                // The notification follows the link manager call, so listeners read whatever link
                // the manager left in place.
                OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<JobHeader>(x => x.AgentInventory));
            }
        }

        /// <summary>
        /// Declarations linked to the job, skipping JobDeclaration link rows flagged deleted; the
        /// declaration's own IsDeleted flag is not checked here. The query is deferred, so each
        /// enumeration reads the current links.
        /// </summary>
        public IEnumerable<Declaration> Declarations
        {
            get
            {
                return JobDeclarations.Where(jobDeclaration => (jobDeclaration.IsDeleted == false)).Select(jobDeclaration => jobDeclaration.Declaration);
            }
        }        
        
        /// <summary>
        /// CDS declarations are reached through task statuses rather than a job-level link table.
        /// Every JobTaskStatus carrying a non-null CdsDeclaration contributes one, and the task's
        /// deleted flag is not consulted.
        /// </summary>
        public IEnumerable<CdsDeclaration> CdsDeclarations
        {
            get
            {
                return JobTaskStatuses.Where(jobTaskStatus => (BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatus.CdsDeclaration) == false)).Select(jobTaskStatus => jobTaskStatus.CdsDeclaration);
            }
        }
     
        /// <summary>
        /// Same projection as CdsDeclarations, for the offline export declarations held on task
        /// statuses.
        /// </summary>
        public IEnumerable<CdsOfflineExportDeclaration> CdsOfflineExportDeclarations
        {
            get
            {
                return JobTaskStatuses.Where(jobTaskStatus => (BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatus.CdsOfflineExportDeclaration) == false)).Select(jobTaskStatus => jobTaskStatus.CdsOfflineExportDeclaration);
            }
        }        
        
        /// <summary>
        /// True when the job has an inventory side but no matching declaration. For ocean import
        /// jobs the test uses the unique consignment reference: an empty reference gives false,
        /// otherwise the result is true only when no linked declaration's SadHeader.MasterUcr
        /// equals it. For other job types it is false with no inventory and true when the inventory
        /// has no Declaration.
        /// </summary>
        public bool InventoryLinkedOnly
        {
            get
            {
                if (JobType == JobTypeDataRow.OceanImport(PersistenceManager))
                {
                    // Example: with UniqueConsignmentReference "X1" and one declaration whose
                    // MasterUcr is "X1" this gives false; with the same reference and no
                    // declarations it gives true.
                    return string.IsNullOrEmpty(UniqueConsignmentReference) ? false : !Declarations.Any(existingDeclaration => existingDeclaration.SadHeader.MasterUcr == UniqueConsignmentReference);
                }

                if (BusinessObjectFunctions.IsBusinessObjectNull(AgentInventory))
                {
                    return false;
                }

                return BusinessObjectFunctions.IsBusinessObjectNull(AgentInventory.Declaration);
            }
        }

        public bool ImportOnly
        {
            get
            {
                // Reads the import flag of the job's JobType row.
                return this.JobType.IsImport;
            }
        }

        public bool ExportOnly
        {
            get
            {
                // Reads the export flag of the job's JobType row.
                return this.JobType.IsExport;
            }
        }

        /// <summary>
        /// Assigning a shipment first runs CanAssignShipment and throws InvalidOperationException
        /// listing every failure, so a refused value never reaches the base row. After the
        /// assignment, the live shipment task is found or created and given the same shipment,
        /// which keeps the job and its task in step.
        /// </summary>
        public override Shipment Shipment
        {
            get
            {
                return base.Shipment;
            }
            set
            {
                // ToArray runs the lazy checks once, so Any and the message builder see the same
                // results.
                var shipmentValidation = CanAssignShipment(value).ToArray();

                if (shipmentValidation.Any())
                {
                    throw new InvalidOperationException(BuildValidationMessage(shipmentValidation));
                }

                base.Shipment = value;

                // GetJobTaskFromKey skips deleted tasks, so a shipment task flagged deleted by
                // RemoveShipment is not reused and a new one is added instead.
                var jobTaskStatus = GetJobTaskFromKey("jobTask://shipment");

                if (BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatus))
                {
                    jobTaskStatus = this.AddTask("jobTask://shipment");
                }

                jobTaskStatus.Shipment = value;

                // Every assignment, a null entity included, clears the pending-disassociation
                // flag. For that reason RemoveShipment sets the flag back to true after its own
                // assignment.
                this.IsPendingDisassociation= false;
            }
        }

        /// <summary>
        /// Air import jobs take the master reference from the inventory's air waybill; every other
        /// job type reads it from the shipment.
        /// </summary>
        public string Master
        {
            get
            {
                if (JobType != JobTypeDataRow.AirImport(PersistenceManager))
                {
                    return Shipment.Master;
                }
                
                return AgentInventory.AirWaybillMasterFull;
            }
        }

        /// <summary>
        /// Same source rule as Master: air import reads AirWaybillHouse from the inventory, and
        /// other job types read Shipment.House.
        /// </summary>
        public string House
        {
            get
            {
                if (JobType != JobTypeDataRow.AirImport(PersistenceManager))
                {
                    return Shipment.House;
                }

                return AgentInventory.AirWaybillHouse;
            }
        }

        
        /// <summary>
        /// Only air import jobs have a split reference; other job types return an empty string
        /// without touching the inventory.
        /// </summary>
        public string SplitReference
        {
            get
            {
                if (JobType != JobTypeDataRow.AirImport(PersistenceManager)) return string.Empty;

                return AgentInventory.AirWaybillSplitReference;
            }
        }

        /// <summary>
        /// Origin can only change while CanEditFields allows it. UpdatePendingDepAmendment runs
        /// before the base assignment because it compares the old value, still held by the base
        /// property, with the new one.
        /// </summary>
        public override UnLocation Origin
        {
            get
            {
                return base.Origin;
            }
            set
            {
                if (!CanEditFields())
                {
                    throw new InvalidOperationException(string.Format("Current State prevents {0} from being changed", "Origin"));
                }
                UpdatePendingDepAmendment(base.Origin, value);
                base.Origin = value;
            }
        }

        /// <summary>
        /// Same guard and amendment check as Origin, applied to Destination.
        /// </summary>
        public override UnLocation Destination
        {
            get
            {
                return base.Destination;
            }
            set
            {
                if (!CanEditFields())
                {
                    throw new InvalidOperationException(string.Format("Current State prevents {0} from being changed", "Destination"));
                }
                UpdatePendingDepAmendment(base.Destination, value);
                base.Destination = value;
            }
        }

        /// <summary>
        /// Same guard and amendment check as Origin, applied to CommunityTransitStatus.
        /// CanEditFields decides from the DEP states of the linked declarations.
        /// </summary>
        public override CommunityTransit CommunityTransitStatus
        {
            get
            {
                return base.CommunityTransitStatus;
            }
            set
            {
                if (!CanEditFields())
                {
                    throw new InvalidOperationException(string.Format("Current State prevents {0} from being changed", "CommunityTransitStatus"));
                }
                UpdatePendingDepAmendment(base.CommunityTransitStatus, value);
                base.CommunityTransitStatus = value;
            }
        }

        /// <summary>
        /// Raises IsPendingDepAmendment when a watched field really changes on a job whose linked
        /// declarations already have DepHeaders, and never clears it. Example: moving Origin from
        /// one location to a different one on a job with one DepHeader sets the flag. The same
        /// change on a job with no DepHeaders, or a first assignment over a null entity, leaves the
        /// flag untouched.
        /// </summary>
        private void UpdatePendingDepAmendment(CYRETIXBusinessObject originalValue, CYRETIXBusinessObject newValue)
        {
            // Gathers DepHeaders across all linked declarations, deleted ones included; the count
            // below only asks whether there are any.
            var depHeaders = Declarations.SelectMany(declaration => declaration.DepHeaders, (declaration, depHeader) => depHeader);

            if (depHeaders.Count() == 0)
                return;
            
            // A first assignment over a null entity, and an assignment of the same record, are not
            // treated as amendments.
            if (originalValue.IsNullEntity || BusinessObjectFunctions.AreRecordsTheSame(originalValue, newValue))
                return;

            IsPendingDepAmendment = true;
        }

        public JobTaskStatus AddTask(string taskKey)
        {
            var newStatus = JobTaskStatus.Create(this);
            // The JobTask found for the key supplies DefaultDisplayLocation on the next line.
            newStatus.JobTask = PersistenceManager.GetEntity<JobTask>(CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary.JobTaskQueries.GetJobTaskFromTaskKey(taskKey));

            // SetDefaultPosition, called next, begins by setting the order to 1, so this value
            // lasts only until then.
            newStatus.DisplayOrder = newStatus.JobTask.DefaultDisplayLocation;
            SetDefaultPosition(newStatus,taskKey);

            newStatus.TaskName = taskKey + newStatus.DisplayOrder.ToString(CultureInfo.InvariantCulture).PadLeft(4, '0');
            return newStatus;
        }

        /// <summary>
        /// Adds a dep.arriveGoods task beneath a customs-action task of an export job and gives it
        /// a new DepHeader tied to the badge; any other task key returns a null entity and creates
        /// nothing. The new order is the declaration task's order plus 10. For example, 150 becomes
        /// 160 and the name ends in "0160", which places the task after its declaration task and
        /// before the next customs action, since those are spaced 50 apart.
        /// </summary>
        public JobTaskStatus AddDepTask(JobTaskStatus declarationTask, Badge associatedBadge)
        {
            if (declarationTask.JobTask.TaskKey != "jobTask://exports.air.customsAction"
                && declarationTask.JobTask.TaskKey != "jobTask://exports.ocean.customsAction"
                && declarationTask.JobTask.TaskKey != "jobTask://exports.road.customsAction")
            {
                return PersistenceManager.GetNullEntity<JobTaskStatus>();
            }
            // AddTask sets an order that is replaced a few lines below; what this call contributes
            // is the row and its JobTask.
            var newStatus = AddTask("jobTask://dep.arriveGoods");   
            // The DepHeader is built from whichever declaration the task carries, in the order
            // FetchNewDepheader checks them.
            var depHeader = FetchNewDepheader(declarationTask);
            newStatus.DepHeader = depHeader;
            depHeader.Badge = associatedBadge;
            newStatus.DisplayOrder = declarationTask.DisplayOrder + 10;
            // The name is rebuilt because the order changed after AddTask named the task.
            newStatus.TaskName = "jobTask://dep.arriveGoods" + newStatus.DisplayOrder.ToString(CultureInfo.InvariantCulture).PadLeft(4, '0');
            return newStatus;
        }

        /// <summary>
        /// Picks the declaration to build a DepHeader from. A CdsDeclaration wins over a
        /// CdsOfflineExportDeclaration, and the task's Declaration is used only when neither is
        /// present.
        /// </summary>
        private static DepHeader FetchNewDepheader(JobTaskStatus declarationTask)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationTask.CdsDeclaration))
            {
                return DepHeader.Create(declarationTask.CdsDeclaration);
            }
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationTask.CdsOfflineExportDeclaration))
            {
                return DepHeader.Create(declarationTask.CdsOfflineExportDeclaration);
            }
            return DepHeader.Create(declarationTask.Declaration);
        }

        /// <summary>
        /// Every task starts at 1. Shipment, DEP and unlisted keys keep that value, while customs
        /// actions, notes and costing get computed slots.
        /// </summary>
        private void SetDefaultPosition(JobTaskStatus newStatus, string taskKey)
        {
            newStatus.DisplayOrder = 1;

            switch (taskKey)
            {
                case "jobTask://shipment":
                    break;

                case "jobTask://imports.air.customsAction":
                case "jobTask://imports.ocean.customsAction":
                case "jobTask://imports.road.customsAction":
                case "jobTask://exports.air.customsAction":
                case "jobTask://exports.ocean.customsAction":
                case "jobTask://exports.road.customsAction":

                    // start from 100 to leave room above
                    var tasks = JobTaskStatuses.Where(task => task.JobTask.TaskKey == taskKey).Count();
                    // Each existing task with the same key pushes the new one 50 further down.
                    // With no earlier customs action of that key the order is 100; with two it is
                    // 200. The count includes tasks flagged deleted.
                    newStatus.DisplayOrder = 100 + (50 * tasks);
                    break;

                case "jobTask://dep.arriveGoods":
                    break;

                case "jobTask://imports.air.inventoryConsignment":
                    // The inventory consignment task moves to 2 only on road import jobs, which
                    // sorts it after anything left at 1, such as a shipment task.
                    if (JobType == JobTypeDataRow.RoadImport(PersistenceManager))
                    {
                        newStatus.DisplayOrder = 2;                        
                    }
                    break;

                case "jobTask://collectionNote":
                case "jobTask://deliveryNote":
                    // A note goes 50 past the highest order already used; when the job has a
                    // single task, the fixed value 50 is used instead. Example: tasks at 1, 100
                    // and 150 give 200.
                    newStatus.DisplayOrder = this.JobTaskStatuses.Count == 1 ? 50 : this.JobTaskStatuses.Max(x => x.DisplayOrder) + 50;
                    break;

                case "jobTask://jobCosting":
                    // Costing goes 100 past the highest order, which leaves it after any notes;
                    // for example, a highest order of 200 gives 300. A job with one task gets 50.
                    newStatus.DisplayOrder = this.JobTaskStatuses.Count == 1 ? 50 : this.JobTaskStatuses.Max(x => x.DisplayOrder) + 100;
                    break;

            }
        }

        /// <summary>
        /// Job validation lives in the shared JobValidationController instance; this override only
        /// forwards the requested validation type.
        /// </summary>
        public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
        {
            var IFailedValidationResults = JobValidationController.Instance.Validate(this, validationType);
            return IFailedValidationResults;
        }

        /// <summary>
        /// The parameterless overload passes the enum's default value rather than a chosen
        /// validation type.
        /// </summary>
        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            var results = JobValidationController.Instance.Validate(this, default(FailedValidationType));
            return results;
        }

        /// <summary>
        /// Factory that stamps creation with the local time and the logged-in user id from the
        /// given manager. ModifiedOn and ModifiedBy start equal to the creation values.
        /// </summary>
        public static JobHeader Create(FensaFen.Persistence.PersistenceManager manager)
        {
            var jobHeader = Create<JobHeader>(manager);
            jobHeader.CreatedOn = DateTime.Now;
            jobHeader.CreatedBy = manager.GetLoggedInUserId();
            jobHeader.ModifiedOn = jobHeader.CreatedOn;
            jobHeader.ModifiedBy =jobHeader.CreatedBy;
            return jobHeader;
        }

        /// <summary>
        /// Creates a bare task status for the job with no JobTask, order or name; the keyed AddTask
        /// overload fills those in.
        /// </summary>
        public JobTaskStatus AddTask()
        {
            var newStatus = JobTaskStatus.Create(this);
            return newStatus;
        }

        /// <summary>
        /// True only when every task status, deleted ones included, is completed. A job with no
        /// tasks passes because 0 equals 0.
        /// </summary>
        public bool CanJobBeFinalised()
        {
            return JobTaskStatuses.Count == JobTaskStatuses.Where(status => status.IsCompleted).Count();
        }

        /// <summary>
        /// Reopens a task. Its links are undone by MaintainJobLinks first, which can reopen other
        /// tasks as well, and then the task itself is marked incomplete.
        /// </summary>
        public void IncompleteTask(JobTaskStatus jobTaskStatus)
        {
            MaintainJobLinks(jobTaskStatus);
            jobTaskStatus.IsCompleted = false;
        }

        /// <summary>
        /// Undoes the link a task carries, checking in a fixed order (an inventory link, then a
        /// Declaration, then a CdsDeclaration) and handling only the first one present. Whenever an
        /// inventory link is dropped, an inventory consignment task is re-added if the job no
        /// longer has a live one, so the job keeps at least one.
        /// </summary>
        private void MaintainJobLinks(JobTaskStatus jobTaskStatus)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatus.AgentInventory) == false)
            {
                // Both unlink calls read jobTaskStatus.AgentInventory, so they must run before the
                // inventory is cleared below.
                UnLinkChiefDeclaration(jobTaskStatus);
                UnLinkCdsDeclaration(jobTaskStatus);

                jobTaskStatus.AgentInventory.ModifiedOn = DateTime.Now;
                // Clearing the job's inventory goes through the AgentInventory setter and the link
                // manager; the task then takes the value the getter returns.
                AgentInventory = PersistenceManager.GetNullEntity<AgentInventory>();                
                jobTaskStatus.AgentInventory = AgentInventory;

                // Task names carry a numeric suffix, so an existing inventory consignment task is
                // found with Contains on the name rather than by equality.
                if (!jobTaskStatus.JobHeader.JobTaskStatuses.Any(x => ((string.IsNullOrEmpty(x.TaskName) == false) && x.TaskName.Contains("jobTask://imports.air.inventoryConsignment") && (x.IsDeleted == false))))
                {
                    this.AddTask("jobTask://imports.air.inventoryConsignment");                    
                }                
            }
            else if (BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatus.Declaration) == false)
            {
                // A declaration reached through an inventory also drops the job's inventory, and
                // reopens the inventory's own task and detaches it from that inventory.
                var agentInventory = jobTaskStatus.Declaration.AgentInventory;

                if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory) == false)
                {
                    AgentInventory = PersistenceManager.GetNullEntity<AgentInventory>();
                    if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.JobTaskStatus) == false)
                    {
                        agentInventory.JobTaskStatus.IsCompleted = false;
                        agentInventory.JobTaskStatus.AgentInventory = PersistenceManager.GetNullEntity<AgentInventory>();
                    }
                    if (!jobTaskStatus.JobHeader.JobTaskStatuses.Any(x => ((string.IsNullOrEmpty(x.TaskName) == false) && x.TaskName.Contains("jobTask://imports.air.inventoryConsignment") && (x.IsDeleted == false))))
                    {
                        this.AddTask("jobTask://imports.air.inventoryConsignment");                        
                    }
                }

                // The job is unlinked from the declaration whether or not an inventory was
                // involved.
                JobAgentInventoryDeclarationLinkManager.UnLinkJobHeaderFromDeclaration(this, jobTaskStatus.Declaration);
                jobTaskStatus.Declaration = PersistenceManager.GetNullEntity<Declaration>();
            }
            else if (BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatus.CdsDeclaration) == false)
            {
                // The CDS branch mirrors the Declaration branch but makes no job-level unlink
                // call; only the task's CdsDeclaration reference is cleared.
                var agentInventory = jobTaskStatus.CdsDeclaration.AgentInventory;

                if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory) == false)
                {
                    AgentInventory = PersistenceManager.GetNullEntity<AgentInventory>();
                    if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.JobTaskStatus) == false)
                    {
                        agentInventory.JobTaskStatus.IsCompleted = false;
                        agentInventory.JobTaskStatus.AgentInventory = PersistenceManager.GetNullEntity<AgentInventory>();
                    }
                    if (!jobTaskStatus.JobHeader.JobTaskStatuses.Any(x => ((string.IsNullOrEmpty(x.TaskName) == false) && x.TaskName.Contains("jobTask://imports.air.inventoryConsignment") && (x.IsDeleted == false))))
                    {
                        this.AddTask("jobTask://imports.air.inventoryConsignment");                        
                    }
                }

                jobTaskStatus.CdsDeclaration = PersistenceManager.GetNullEntity<CdsDeclaration>();
            }
 
        }

        /// <summary>
        /// Runs when an inventory task is reopened. If the inventory carries a CdsDeclaration, the
        /// job is unlinked from it, and the given task is reopened and detached from that
        /// declaration.
        /// </summary>
        private void UnLinkCdsDeclaration(JobTaskStatus jobTaskStatus)
        {
            var cdsDeclaration= jobTaskStatus.AgentInventory.CdsDeclaration;

            if (BusinessObjectFunctions.IsBusinessObjectNull(cdsDeclaration))
            {
                return;
            }

            JobAgentInventoryDeclarationLinkManager.UnLinkJobHeaderFromCdsDeclaration(this, cdsDeclaration);
            jobTaskStatus.IsCompleted = false;
            jobTaskStatus.CdsDeclaration = PersistenceManager.GetNullEntity<CdsDeclaration>();
        }

        /// <summary>
        /// If the inventory carries a Declaration, the job is unlinked from it. The declaration's
        /// own task, when one exists, is then reopened and detached.
        /// </summary>
        private void UnLinkChiefDeclaration(JobTaskStatus jobTaskStatus)
        {
            var declaration = jobTaskStatus.AgentInventory.Declaration;

            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration)) return;

            JobAgentInventoryDeclarationLinkManager.UnLinkJobHeaderFromDeclaration(this, declaration);

            var declarationTask = declaration.JobTaskStatus;

            if (BusinessObjectFunctions.IsBusinessObjectNull(declarationTask)) return;

            declarationTask.IsCompleted = false;
            declarationTask.Declaration = PersistenceManager.GetNullEntity<Declaration>();
        }

        /// <summary>
        /// Deletes a task and the links hanging off it. Removing an inventory consignment task,
        /// recognised by name prefix, also unlinks the inventory's declaration from the job,
        /// deletes that declaration's task and clears the job's inventory. This happens only when
        /// the task has a job and the job has an inventory.
        /// </summary>
        public void RemoveTask(JobTaskStatus task)
        {
            if (task.TaskName.StartsWith("jobTask://imports.air.inventoryConsignment") && BusinessObjectFunctions.IsBusinessObjectNull(task.JobHeader) == false && BusinessObjectFunctions.IsBusinessObjectNull(AgentInventory) == false)
            {
                var declaration = AgentInventory.Declaration;

                if (BusinessObjectFunctions.IsBusinessObjectNull(declaration) == false)
                {
                    JobAgentInventoryDeclarationLinkManager.UnLinkJobHeaderFromDeclaration(this, declaration);

                    var declarationTask = declaration.JobTaskStatus;

                    if (BusinessObjectFunctions.IsBusinessObjectNull(declarationTask) == false)
                    {
                        declarationTask.Delete();
                    }
                }

                AgentInventory = PersistenceManager.GetNullEntity<AgentInventory>();
            }

            // A task without a DepHeader link passes a null entity, which CheckAndRemoveDepTask
            // ignores.
            CheckAndRemoveDepTask(task.JobTaskStatusDepHeader);
            task.Delete();
            
        }

        /// <summary>
        /// Flags the DepHeader deleted rather than deleting it, then deletes the link row between
        /// the task and the DepHeader.
        /// </summary>
        private static void CheckAndRemoveDepTask(JobTaskStatusDepHeader jobTaskStatusDepHeader)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatusDepHeader))
            {
                return;
            }
            jobTaskStatusDepHeader.DepHeader.IsDeleted = true;
            jobTaskStatusDepHeader.Delete();
        }
       
        /// <summary>
        /// A job without a reference prints as an empty string.
        /// </summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(JobReference) ? string.Empty : JobReference;
        }

        /// <summary>
        /// Creates a new account and makes it the consignee, replacing any previous one; the
        /// account is returned for the caller to fill in.
        /// </summary>
        public Account AddConsignee()
        {
            var consignee = Account.Create(PersistenceManager);
            Consignee = consignee;
            return consignee;
        }

        /// <summary>
        /// Same as AddConsignee, for the consignor.
        /// </summary>
        public Account AddConsignor()
        {
            var consignor = Account.Create(PersistenceManager);
            Consignor = consignor;
            return consignor;
        }

        /// <summary>
        /// Detaches the shipment once CanRemoveShipment passes, and otherwise throws listing every
        /// failure. The shipment task is reopened, detached and flagged deleted before the job's
        /// own Shipment is cleared.
        /// </summary>
        public void RemoveShipment()
        {
            // CanRemoveShipment is lazy, so Count and the message builder each enumerate it.
            var issues = CanRemoveShipment();

            if (issues.Count() > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(issues));
            }

            // The match is by key alone, so the first task with that key is taken whatever its
            // deleted flag.
            var jobTaskStatusShipment = JobTaskStatuses.FirstOrDefault(x => x.JobTask.TaskKey == "jobTask://shipment");

            if ((BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatusShipment) == false))
            {
                jobTaskStatusShipment.IsCompleted = false;
                jobTaskStatusShipment.Shipment = PersistenceManager.GetNullEntity<Shipment>();
                jobTaskStatusShipment.IsDeleted = true;
            }

            // The assignment runs the Shipment setter, including CanAssignShipment on a null
            // entity and the setter's task bookkeeping.
            Shipment = PersistenceManager.GetNullEntity<Shipment>();
            // Set after the assignment because the setter resets the flag to false.
            IsPendingDisassociation = true;
        }

        /// <summary>
        /// Creates a shipment for the job once CanAddShipment passes. That check includes full job
        /// validation at Error level, so any job error blocks it. The new shipment is put only on
        /// an existing live shipment task; no task is created here.
        /// </summary>
        public Shipment AddNewShipment()
        {
            var issues = CanAddShipment();
            if (issues.Count() > 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(issues));
            }

            Shipment shipment = Shipment.Create(PersistenceManager, this);
            JobTaskStatus jobTaskStatusShipment = GetJobTaskFromKey("jobTask://shipment");
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatusShipment) == false)
            {
                jobTaskStatusShipment.Shipment = shipment;
            }
            return shipment;
        }

        /// <summary>
        /// Lazy check: removal is refused while the shipment's state is finalised or finalisation
        /// is in progress. A shipment with no state passes.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanRemoveShipment()
        {
            if (!Shipment.ShipmentState.IsNullEntity && (Shipment.ShipmentState == ShipmentStateDataRow.ShipmentFinalised(PersistenceManager) || Shipment.ShipmentState == ShipmentStateDataRow.FinalisationInProgress(PersistenceManager)))
            {
                yield return new FailedValidationResult()
                {
                    ErrorMessage = Properties.Resources.ShipmentCannotRemoveJobErrorMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ShipmentStatusPreventsRemoval"
                };
            }
        }

        /// <summary>
        /// Lazily yields every failed DEP-arrival check for a DepHeader linked to a Declaration, in
        /// a fixed order from declaration-level checks to job-level ones. Each check runs only when
        /// enumeration reaches it. A caller using Any() stops at the first failure, while one that
        /// lists the results runs all ten.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanArriveGoodsInDep(DepHeader depHeader)
        {
            Declaration declaration = depHeader.Declaration;
            IFailedValidationResult validationResult = ValidateDeclarationExists(declaration);
            if (validationResult != null)
                yield return validationResult;
            validationResult = ValidateDeclarationType(declaration);
            if (validationResult != null)
                yield return validationResult;
            validationResult = ValidateDeclarationAcceptance(declaration);
            if (validationResult != null)
                yield return validationResult;
            validationResult = ValidateDeclarationStatus(declaration);
            if (validationResult != null)
                yield return validationResult;
            validationResult = ValidatePreviousDepArrivals(declaration, depHeader);
            if (validationResult != null)
                yield return validationResult;
            validationResult = ValidatePackages();
            if (validationResult != null)
                yield return validationResult;
            validationResult = CheckCtStatusPresent();
            if (validationResult != null)
                yield return validationResult;
            validationResult = ValidateCtStatusForDepArrival();
            if (validationResult != null)
                yield return validationResult;
            validationResult = ValidateOrigin();
            if (validationResult != null)
                yield return validationResult;
            validationResult = ValidateDestination();
            if (validationResult != null)
                yield return validationResult;
        }

        /// <summary>
        /// Same pattern for a DepHeader on a CdsOfflineExportDeclaration: existence, acceptance,
        /// status and earlier DEP states, then CT status presence, packages, origin and destination
        /// at job level. This sequence has no declaration-type check, and
        /// ValidateCtStatusForDepArrival is not part of it.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanArriveGoodsInDepForCdsOfflineExportDeclaration(DepHeader depHeader)
        {
            var linkedCdsOfflineExportDeclaration = depHeader.CdsOfflineExportDeclaration;            

            var validationResult = ValidateCdsOfflineExportDeclarationExists(linkedCdsOfflineExportDeclaration);

            if (validationResult != null)
            {
                yield return validationResult;
            }

            validationResult = ValidateCdsOfflineExportDeclarationAcceptance(linkedCdsOfflineExportDeclaration);

            if (validationResult != null)
            {
                yield return validationResult;
            }

            validationResult = ValidateCdsOfflineExportDeclarationStatus(linkedCdsOfflineExportDeclaration);

            if (validationResult != null)
            {
                yield return validationResult;
            }
            
            validationResult = ValidateCdsOfflineExportPreviousDepArrivals(linkedCdsOfflineExportDeclaration, depHeader);

            if (validationResult != null)
            {
                yield return validationResult;
            }

            var validationResultJobLevel = CheckCtStatusPresent();

            if (validationResultJobLevel != null)
            {
                yield return validationResultJobLevel;
            }

            validationResultJobLevel = ValidatePackages();

            if (validationResultJobLevel != null)
            {
                yield return validationResultJobLevel;
            }

            validationResultJobLevel = ValidateOrigin();

            if (validationResultJobLevel != null)
            {
                yield return validationResultJobLevel;
            }

            validationResultJobLevel = ValidateDestination();

            if (validationResultJobLevel != null)
            {
                yield return validationResultJobLevel;
            }
        }

        /// <summary>
        /// CDS version: declaration existence, allowed type, acceptance, status and earlier DEP
        /// states, followed by packages, origin and destination. Neither CheckCtStatusPresent nor
        /// ValidateCtStatusForDepArrival is part of this sequence.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanArriveGoodsInDepForCdsDeclaration(DepHeader depHeader)
        {
            var cdsDeclaration = depHeader.CdsDeclaration;

            var validationResult = ValidateCdsDeclarationExists(cdsDeclaration);

            if (validationResult != null)
            {
                yield return validationResult;
            }

            validationResult = ValidateCdsDeclarationTypeForDepArrival(cdsDeclaration);

            if (validationResult != null)
            {
                yield return validationResult;
            }

            validationResult = ValidateCdsDeclarationAcceptance(cdsDeclaration);

            if (validationResult != null)
            {
                yield return validationResult;
            }

            validationResult = ValidateCdsDeclarationStatus(cdsDeclaration);

            if (validationResult != null)
            {
                yield return validationResult;
            }

            validationResult = ValidateCdsPreviousDepArrivals(cdsDeclaration, depHeader);

            if (validationResult != null)
            {
                yield return validationResult;
            }

            var validationResultJobLevel = ValidatePackages();

            if (validationResultJobLevel != null)
            {
                yield return validationResultJobLevel;
            }

            validationResultJobLevel = ValidateOrigin();

            if (validationResultJobLevel != null)
            {
                yield return validationResultJobLevel;
            }

            validationResultJobLevel = ValidateDestination();

            if (validationResultJobLevel != null)
            {
                yield return validationResultJobLevel;
            }
        }

        /// <summary>
        /// Fails only when CommunityTransitStatus equals the row returned by
        /// CommunityTransitDataRow.C; any other status, none included, passes.
        /// </summary>
        private IFailedValidationResult ValidateCtStatusForDepArrival()
        {
            if (CommunityTransitStatus != CommunityTransitDataRow.C(PersistenceManager)) return null;

            return new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.JobHeaderCtStatusProhibitsDepArrivalRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "CtStatusProhibitsDepArrivalRule"
            };
        }

        /// <summary>
        /// A destination is mandatory for a DEP arrival.
        /// </summary>
        private IFailedValidationResult ValidateDestination()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(Destination))
            {
                return new FailedValidationResult
                           {
                               ErrorMessage = Properties.Resources.JobHeaderDestinationMandatoryForDepArrivalRuleMessage,
                               ErrorType = FailedValidationType.Error,
                               RuleName = "MisingDestinationProhibitsDepArrivalRule"
                           };
            }
            return null;
        }

        /// <summary>
        /// An origin is mandatory for a DEP arrival.
        /// </summary>
        private IFailedValidationResult ValidateOrigin()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(Origin))
            {
                return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.JobHeaderOriginMandatoryForDepArrivalRuleMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "MisingOriginProhibitsDepArrivalRule"
                };
            }
            
            return null;
        }

        /// <summary>
        /// Passes only when the given DepHeader is still in Created and every other live DepHeader
        /// of the declaration has reached PermittedToProgress. Example: one sibling in
        /// PermittedToProgress and one deleted sibling, with this header in Created, passes. A
        /// sibling still in Created fails, and so does this header once it has moved past Created.
        /// </summary>
        private IFailedValidationResult ValidatePreviousDepArrivals(Declaration declaration, DepHeader depHeader)
        {
            var isDepStateNotPermittedToProgress = declaration.DepHeaders.Where(linkedDepHeader => !linkedDepHeader.IsDeleted && linkedDepHeader.DepState != DepStateDataRow.PermittedToProgress(PersistenceManager) && linkedDepHeader != depHeader).Any();

            if (!isDepStateNotPermittedToProgress && depHeader.DepState == DepStateDataRow.Created(PersistenceManager))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.JobHeaderPreviousDepStatusProhibitsDepArrivalRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "PreviousDepStateProhibitsDepArrivalRule"
            };
        }

        /// <summary>
        /// Same rule as ValidatePreviousDepArrivals, over the offline export declaration's
        /// DepHeaders.
        /// </summary>
        private IFailedValidationResult ValidateCdsOfflineExportPreviousDepArrivals(CdsOfflineExportDeclaration linkedCdsOfflineExportDeclaration, DepHeader depHeader)
        {
            var isDepStateNotPermittedToProgress = linkedCdsOfflineExportDeclaration.DepHeaders.Where(linkedDepHeader => !linkedDepHeader.IsDeleted && linkedDepHeader.DepState != DepStateDataRow.PermittedToProgress(PersistenceManager) && linkedDepHeader != depHeader).Any();

            if (!isDepStateNotPermittedToProgress && depHeader.DepState == DepStateDataRow.Created(PersistenceManager))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.JobHeaderPreviousDepStatusProhibitsDepArrivalRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "PreviousDepStateProhibitsDepArrivalRule"
            };
        }

        /// <summary>
        /// Same rule again, over the CdsDeclaration's DepHeaders.
        /// </summary>
        private IFailedValidationResult ValidateCdsPreviousDepArrivals(CdsDeclaration cdsDeclaration, DepHeader depHeader)
        {
            var isDepStateNotPermittedToProgress = cdsDeclaration.DepHeaders.Where(linkedDepHeader => !linkedDepHeader.IsDeleted && linkedDepHeader.DepState != DepStateDataRow.PermittedToProgress(PersistenceManager) && linkedDepHeader != depHeader).Any();

            if (!isDepStateNotPermittedToProgress && depHeader.DepState == DepStateDataRow.Created(PersistenceManager))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.JobHeaderPreviousDepStatusProhibitsDepArrivalRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "PreviousDepStateProhibitsDepArrivalRule"
            };
        }

        /// <summary>
        /// Zero or negative package counts fail.
        /// </summary>
        private IFailedValidationResult ValidatePackages()
        {
            if (Packages > 0)
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.JobHeaderNumberOfPackagesProhibitsDepArrivalRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "NumberOfPackagesProhibitsDepArrivalRule"
            };
        }

        /// <summary>
        /// Fails when the declaration's status ID is one of four listed values and passes for any
        /// other, so the list names the states that block arrival.
        /// </summary>
        private IFailedValidationResult ValidateCdsOfflineExportDeclarationStatus(CdsOfflineExportDeclaration linkedCdsOfflineExportDeclaration)
        {
            if (linkedCdsOfflineExportDeclaration.DeclarationStatusID != Guid.Parse("A134A328-DDBE-4A9E-BB54-C150032DEF34") && linkedCdsOfflineExportDeclaration.DeclarationStatusID != Guid.Parse("5E27BD8A-5A1C-4AB7-A430-7E1B5CAFBA60") && linkedCdsOfflineExportDeclaration.DeclarationStatusID != Guid.Parse("66D5EB8C-E59E-46B8-AD45-D6CF8102AFFC") && linkedCdsOfflineExportDeclaration.DeclarationStatusID != Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.JobHeaderDeclarationStatusProhibitsDepArrivalRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "DeclarationStatusProhibitsDepArrivalRule"
            };
        }

        /// <summary>
        /// Fails only for AcceptedAndDeparted or MucrOpen; every other status passes.
        /// </summary>
        private IFailedValidationResult ValidateDeclarationStatus(Declaration declaration)
        {
            if (declaration.DeclarationStatus != DeclarationStatusDataRow.AcceptedAndDeparted(PersistenceManager) && declaration.DeclarationStatus != DeclarationStatusDataRow.MucrOpen(PersistenceManager))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.JobHeaderDeclarationStatusProhibitsDepArrivalRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "DeclarationStatusProhibitsDepArrivalRule"
            };
        }

        /// <summary>
        /// Status rule for CDS declarations; the blocking IDs are held in
        /// DoesCdsDeclarationStatusProhibitFurtherProcessing.
        /// </summary>
        private IFailedValidationResult ValidateCdsDeclarationStatus(CdsDeclaration cdsDeclaration)
        {
            if (!DoesCdsDeclarationStatusProhibitFurtherProcessing(cdsDeclaration))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.JobHeaderDeclarationStatusProhibitsDepArrivalRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "DeclarationStatusProhibitsDepArrivalRule"
            };
        }

        /// <summary>
        /// True for five listed status IDs and false for any other.
        /// </summary>
        private bool DoesCdsDeclarationStatusProhibitFurtherProcessing(CdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration.DeclarationStatusID == Guid.Parse("F06FA88B-208F-4CA3-81FD-A8F00101BE4C") || cdsDeclaration.DeclarationStatusID == Guid.Parse("D7705CF5-27FB-42D7-902F-0596A78DF9D1") || cdsDeclaration.DeclarationStatusID == Guid.Parse("1D1B77EB-C831-4B5E-A833-5A2117408172") || cdsDeclaration.DeclarationStatusID == Guid.Parse("1858C2E6-52B3-4E5C-BD85-8B9CFF47888C") || cdsDeclaration.DeclarationStatusID == Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Acceptance is shown either by a movement reference number or by a consignment reference
        /// that IsValidForMucr accepts. The check fails only when both are missing.
        /// </summary>
        private IFailedValidationResult ValidateCdsOfflineExportDeclarationAcceptance(CdsOfflineExportDeclaration linkedCdsOfflineExportDeclaration)
        {
            if (string.IsNullOrEmpty(linkedCdsOfflineExportDeclaration.MovementReferenceNumber) && IsValidForMucr(linkedCdsOfflineExportDeclaration) == false)
            {
                return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.JobHeaderUnacceptedDeclarationProhibitsDepArrivalRuleMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "DeclarationAcceptanceProhibitsDepArrivalRule"
                };
            }
            return null;
        }

        /// <summary>
        /// Accepts a non-empty unique consignment reference in one of three anchored forms. The
        /// first is "A:" plus three letters or three digits, then eight digits, as in
        /// "A:ABC12345678". The second is "C:" plus three letters, three letters or digits, and up
        /// to 27 letters, digits, hyphens or parentheses, as in "C:ABCDE1". The third is "GB/"
        /// followed by 1 to 32 such characters. A declaration whose status is
        /// m_CdsOfflineExportDeclarationDucrDoesNotExistState is refused even when the reference
        /// matches.
        /// </summary>
        private bool IsValidForMucr(CdsOfflineExportDeclaration linkedCdsOfflineExportDeclaration)
        {
            return string.IsNullOrEmpty(linkedCdsOfflineExportDeclaration.UniqueConsignmentReference) == false && RegexLibrary.TestValid("^(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[A-Z]{3}([A-Z0-9]{3})([A-Z0-9\\-\\(\\)]{0,27})|(GB/[A-Z0-9\\-\\(\\)]{1,32}))$", linkedCdsOfflineExportDeclaration.UniqueConsignmentReference) && linkedCdsOfflineExportDeclaration.DeclarationStatusID != m_CdsOfflineExportDeclarationDucrDoesNotExistState;
        }

        /// <summary>
        /// For CDS declarations only the movement reference number counts as acceptance.
        /// </summary>
        private IFailedValidationResult ValidateCdsDeclarationAcceptance(CdsDeclaration cdsDeclaration)
        {
            if (string.IsNullOrEmpty(cdsDeclaration.MovementReferenceNumber))
            {
                return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.JobHeaderUnacceptedDeclarationProhibitsDepArrivalRuleMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "DeclarationAcceptanceProhibitsDepArrivalRule"
                };
            }
            return null;
        }

        /// <summary>
        /// Passes outright for a null or deleted declaration and for MucrOpen or MucrClosed status;
        /// a missing declaration is reported by ValidateDeclarationExists instead. Otherwise the
        /// declaration needs at least one SadResponses entry of type ACC, or any acceptance
        /// response under its offline entry.
        /// </summary>
        private IFailedValidationResult ValidateDeclarationAcceptance(Declaration declaration)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration) || declaration.IsDeleted || declaration.DeclarationStatus == DeclarationStatusDataRow.MucrOpen(PersistenceManager) || declaration.DeclarationStatus == DeclarationStatusDataRow.MucrClosed(PersistenceManager))
            {
                return null;
            }

            var acceptedResponses = from response in declaration.SadHeader.SadResponses
                                     where !BusinessObjectFunctions.IsBusinessObjectNull(declaration.SadHeader)
                                           && response.TypeOfResponse == ResponseTypeDataRow.ACC(PersistenceManager)
                                     select response;

            var acceptedResponsesIfOfflineEntry = from response in declaration.OfflineEntry.OfflineEntryResponses
                                                  from acceptedResponse in response.OfflineEntryAcceptanceResponses
                                                  where !BusinessObjectFunctions.IsBusinessObjectNull(declaration.OfflineEntry)
                                                  select acceptedResponse;

            // Either source of acceptance is enough; Count walks each query in full.
            if (acceptedResponses.Count() > 0 || acceptedResponsesIfOfflineEntry.Count() > 0)
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.JobHeaderUnacceptedDeclarationProhibitsDepArrivalRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "DeclarationAcceptanceProhibitsDepArrivalRule"
            };
        }

        /// <summary>
        /// Uses the same rule name and message as the Declaration and offline export existence
        /// checks, so a missing declaration is reported the same way for all three kinds.
        /// </summary>
        private IFailedValidationResult ValidateCdsDeclarationExists(CdsDeclaration cdsDeclaration)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(cdsDeclaration))
            {
                return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.JobHeaderNoDeclarationProhibitsDepArrivalRuleMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "MissingExportDeclarationProhibitsDepArrivalRule"
                };
            }

            return null;
        }

        private IFailedValidationResult ValidateCdsOfflineExportDeclarationExists(CdsOfflineExportDeclaration linkedCdsOfflineExportDeclaration)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(linkedCdsOfflineExportDeclaration))
            {
                return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.JobHeaderNoDeclarationProhibitsDepArrivalRuleMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "MissingExportDeclarationProhibitsDepArrivalRule"
                };
            }

            return null;
        }

        /// <summary>
        /// Only the internal declaration types listed in IsCdsDeclarationAllowedExportType may
        /// arrive goods; all others fail.
        /// </summary>
        private IFailedValidationResult ValidateCdsDeclarationTypeForDepArrival(CdsDeclaration cdsDeclaration)
        {
            if (IsCdsDeclarationAllowedExportType(cdsDeclaration))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.JobHeaderDeclarationTypeProhibitsDepArrivalRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "DeclarationTypeProhibitsDepArrivalRule"
            };
        }

        /// <summary>
        /// True for three listed internal declaration type IDs.
        /// </summary>
        private static bool IsCdsDeclarationAllowedExportType(CdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration.InternalDeclarationTypeID == Guid.Parse("3CAF18D7-577E-4196-B910-9B7244024C1F") || cdsDeclaration.InternalDeclarationTypeID == Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65") || cdsDeclaration.InternalDeclarationTypeID == Guid.Parse("1563293A-BDDD-4E6A-AE8F-901578C4EDC4"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A declaration counts as present only when it is non-null, of an export type and not
        /// deleted; failing any one of these gives the same result.
        /// </summary>
        private IFailedValidationResult ValidateDeclarationExists(Declaration declaration)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration) && declaration.DeclarationType.IsExport && !declaration.IsDeleted)
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.JobHeaderNoDeclarationProhibitsDepArrivalRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "MissingExportDeclarationProhibitsDepArrivalRule"
            };
        }

        /// <summary>
        /// Fails for ESD and ELP declarations. A null declaration passes because
        /// ValidateDeclarationExists already reports it. CanAddDepTask also calls this, and there
        /// CheckDeclarationType reports ELP a second time under its own rule name.
        /// </summary>
        private IFailedValidationResult ValidateDeclarationType(Declaration declaration)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration) || (declaration.DeclarationType != DeclarationTypeDataRow.ESD(PersistenceManager)
                                                                              && declaration.DeclarationType != DeclarationTypeDataRow.ELP(PersistenceManager)))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Properties.Resources.JobHeaderDeclarationTypeProhibitsDepArrivalRuleMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "DeclarationTypeProhibitsDepArrivalRule"
            };
        }

        /// <summary>
        /// Lazily yields every job validation error first, then refuses air import jobs and jobs
        /// that already have a shipment.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAddShipment()
        {
            foreach (var validationResult in ValidateThis(FailedValidationType.Error))
            {
                yield return validationResult;
            }

            var jobTypeValidationResult = CheckJobType();
            if (jobTypeValidationResult != null)
            {
                yield return jobTypeValidationResult;
            }

            var existingShipmentValidationResult = CheckExistingShipment();
            if (existingShipmentValidationResult != null)
            {
                yield return existingShipmentValidationResult;
            }
        }

        private IFailedValidationResult CheckExistingShipment()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(Shipment) == false)
            {
                return new FailedValidationResult
                {
                    ErrorMessage = CYRETIX.Sequoia.BusinessObjectModel.Properties.Resources.JobHeaderCannotAddShipmentMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ExistingShipmentProhibitsAddingShipmentRule"
                };
            }
            return null;
        }

        /// <summary>
        /// Air import jobs read master and house from the inventory, and this rule stops them
        /// gaining a shipment.
        /// </summary>
        private IFailedValidationResult CheckJobType()
        {
            if (this.JobType == JobTypeDataRow.AirImport(PersistenceManager))
            {
                return new FailedValidationResult()
                {
                    ErrorMessage = Properties.Resources.JobTypeProhibitsAddingShipmentRuleMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "JobTypeProhibitsAddingShipmentRule"
                };
            }
            return null;
        }

        /// <summary>
        /// Lazily yields the CT status check and then the transport-mode check. The Shipment setter
        /// consumes the whole sequence and throws if it is not empty.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAssignShipment(Shipment shipmentToAssign)
        {
            var validationResult = ValidateCtStatus(shipmentToAssign);
            if (validationResult != null)
            {
                yield return validationResult;
            }

            var transportModeValidationResult = ValidateShipmentIsSameTransportModeAsJob(shipmentToAssign);

            if (transportModeValidationResult != null)
            {
                yield return transportModeValidationResult;
            }
        }

        /// <summary>
        /// Compares the job's transport mode with the shipment type. Air jobs accept only the
        /// AirExport shipment type, ocean jobs accept OceanImport or OceanExport, and road jobs
        /// accept RoadImport or RoadExport. A null shipment, or a job type outside these six,
        /// passes because transportMode stays empty.
        /// </summary>
        private IFailedValidationResult ValidateShipmentIsSameTransportModeAsJob(Shipment shipmentToAssign)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(shipmentToAssign))
            {
                return null;
            }

            var transportMode = string.Empty;

            if (JobType == JobTypeDataRow.AirImport(PersistenceManager) ||
                JobType == JobTypeDataRow.AirExport(PersistenceManager))
            {
                transportMode = Properties.Resources.JobHeaderTransportModeAirName;

                if (shipmentToAssign.ShipmentType == ShipmentTypeDataRow.AirExport(shipmentToAssign.PersistenceManager))
                {
                    return null;
                }
            }

            if (JobType == JobTypeDataRow.OceanImport(PersistenceManager) ||
                JobType == JobTypeDataRow.OceanExport(PersistenceManager))
            {
                transportMode = Properties.Resources.JobHeaderTransportModeOceanName;

                if (shipmentToAssign.ShipmentType == ShipmentTypeDataRow.OceanImport(shipmentToAssign.PersistenceManager) ||
                    shipmentToAssign.ShipmentType == ShipmentTypeDataRow.OceanExport(shipmentToAssign.PersistenceManager))
                {
                    return null;
                }
            }

            if (JobType == JobTypeDataRow.RoadImport(PersistenceManager) ||
                JobType == JobTypeDataRow.RoadExport(PersistenceManager))
            {
                transportMode = Properties.Resources.JobHeaderTransportModeRoadName;

                if (shipmentToAssign.ShipmentType == ShipmentTypeDataRow.RoadImport(shipmentToAssign.PersistenceManager) ||
                    shipmentToAssign.ShipmentType == ShipmentTypeDataRow.RoadExport(shipmentToAssign.PersistenceManager))
                {
                    return null;
                }
            }

            
            if (string.IsNullOrEmpty(transportMode))
                return null;
            
            // In the message, the shipment's mode is air for AirExport, ocean for OceanExport and
            // road for any other type. Example: an ocean export job given a RoadImport shipment
            // fails with ocean as the job mode and road as the shipment mode.
            string message;
            string shipmentTransportMode;
            if (shipmentToAssign.ShipmentType == ShipmentTypeDataRow.AirExport(shipmentToAssign.PersistenceManager))
            {
                shipmentTransportMode = Properties.Resources.JobHeaderTransportModeAirName;
                message = string.Format(Properties.Resources.JobHeaderValidateShipmentIsSameTransportModeAsJobMessage,
                                        transportMode, shipmentTransportMode);
            }
            else if (shipmentToAssign.ShipmentType == ShipmentTypeDataRow.OceanExport(shipmentToAssign.PersistenceManager))
            {
                shipmentTransportMode = Properties.Resources.JobHeaderTransportModeOceanName;
                message = string.Format(Properties.Resources.JobHeaderValidateShipmentIsSameTransportModeAsJobMessage,
                                        transportMode, shipmentTransportMode);
            }
            else
            {
                shipmentTransportMode = Properties.Resources.JobHeaderTransportModeRoadName;
                message = string.Format(Properties.Resources.JobHeaderValidateShipmentIsSameTransportModeAsJobMessage,
                                        transportMode, shipmentTransportMode);
            }
            return new FailedValidationResult
            {
                ErrorMessage = message,
                ErrorType = FailedValidationType.Error,
                RuleName = "JobHeaderCannotBeAssociatedWithShipmentDueToConflictingJobModeRule"
            };
        }

        /// <summary>
        /// Applies only when the job's CT status equals the C row. The shipment then fails if a set
        /// origin or destination lies in a country outside the "EU" country group; unset ends are
        /// not checked. The message includes the trimmed job reference.
        /// </summary>
        private IFailedValidationResult ValidateCtStatus(Shipment shipmentToAssign)
        {
            if (CommunityTransitStatus != CommunityTransitDataRow.C(PersistenceManager))
            {
                return null;
            }

            if ((!BusinessObjectFunctions.IsBusinessObjectNull(shipmentToAssign.Origin) && shipmentToAssign.Origin.Country.IsMemberOfCountryGroup("EU") == false) || (!BusinessObjectFunctions.IsBusinessObjectNull(shipmentToAssign.Destination) && shipmentToAssign.Destination.Country.IsMemberOfCountryGroup("EU") == false))
            {
                return new FailedValidationResult
                {
                    ErrorMessage = string.Format(CYRETIX.Sequoia.Common.Resources.BusinessObjectStringResources.JobHeaderCannotAssignShipmentDueToCtStatusErrorMessage, JobReference.Trim()),
                    ErrorType = FailedValidationType.Error,
                    RuleName = "JobHeaderCannotBeAssociatedWithShipmentDueToCtStatusRule"
                };
            }
            return null;
        }

        /// <summary>
        /// Works out what blocks finalisation, checking in order and returning at the first match.
        /// The C CT status returns Ok at once, and no declarations of any kind gives NotDeclared. A
        /// first declaration task whose declaration set still has unfinished statuses gives
        /// DeclarationStatus, and no live DEP tasks gives Ok. DEP tasks that do not match the
        /// number of live DepHeaders give DepGoodsNotArrived; otherwise CheckDepStatus decides.
        /// </summary>
        public JobHeaderFinalisationStatus DetermineFinalisationStatus()
        {
            if (CommunityTransitStatus == CommunityTransitDataRow.C(PersistenceManager))
                return JobHeaderFinalisationStatus.Ok;

            // CdsDeclarations from every task, leaving out the internal type that
            // ValidateCdsDeclarationType holds in simplifiedDestinationType; this filtered list is
            // used in every later step.
            var chiefDeclarationTasks = JobTaskStatuses.Where(jobTaskStatus => !BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatus.CdsDeclaration)).Select(jobTaskStatus => jobTaskStatus.CdsDeclaration).Where(y => y.InternalDeclarationTypeID != Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF")).ToList();

            var offlineExportTasks = JobTaskStatuses.Where(jobTaskStatus => !BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatus.CdsOfflineExportDeclaration)).Select(jobTaskStatus => jobTaskStatus.CdsOfflineExportDeclaration).ToList();

            if (JobDeclarations.Count == 0 && chiefDeclarationTasks.Count == 0 && offlineExportTasks.Count == 0)
            {
                return JobHeaderFinalisationStatus.NotDeclared;
            }

            // The kind of declaration on the lowest-ordered declaration task decides which of the
            // three status tests below can apply.
            var firstJobTaskStaus = GetFirstJobTaskStausBasedOnDisplayOrder();

            // Example: the first task carries a CdsDeclaration, and one of the job's two
            // CdsDeclarations has a status outside m_CdsValidFinalisationStatuses, so
            // DeclarationStatus is returned.
            if (firstJobTaskStaus != null && (!BusinessObjectFunctions.IsBusinessObjectNull(firstJobTaskStaus.CdsDeclaration) && firstJobTaskStaus.CdsDeclaration.InternalDeclarationTypeID != Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF") && CanSetCdsDeclarationStatus(chiefDeclarationTasks)))
            {
                return JobHeaderFinalisationStatus.DeclarationStatus;
            }

            if (firstJobTaskStaus != null && (!BusinessObjectFunctions.IsBusinessObjectNull(firstJobTaskStaus.CdsOfflineExportDeclaration) && CanSetCdsOfflineExportDeclarationStatus(offlineExportTasks)))
            {
                return JobHeaderFinalisationStatus.DeclarationStatus;
            }

            // For Declaration rows the test is skipped when that first declaration is of type ESD.
            if (firstJobTaskStaus != null && !BusinessObjectFunctions.IsBusinessObjectNull(firstJobTaskStaus.Declaration) && firstJobTaskStaus.Declaration.DeclarationType != DeclarationTypeDataRow.ESD(PersistenceManager) && CanSetChiefDeclarationStatus())
            {
                return JobHeaderFinalisationStatus.DeclarationStatus;
            }

            // Counts live dep.arriveGoods tasks across the whole job.
            var numberOfDep = JobTaskStatuses.Count(depTask => depTask.JobTask.TaskKey == "jobTask://dep.arriveGoods" && !depTask.IsDeleted);

            if (numberOfDep == 0)
            {
                return JobHeaderFinalisationStatus.Ok;
            }

            var numberOfDeclarationsDepsAddedToJob = Declarations.SelectMany(declaration => declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader }).Where(t => !t.depHeader.IsDeleted).Select(t => t.depHeader).Count();

            var numberOfCdsDeclarationsDepsAddedToJob = chiefDeclarationTasks.SelectMany(declaration => declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader }).Where(t => !t.depHeader.IsDeleted).Select(t => t.depHeader).Count();

            var numberOfCdsOfflineExportDeclarationsDepsAddedToJob = offlineExportTasks.SelectMany(declaration => declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader }).Where(t => !t.depHeader.IsDeleted).Select(t => t.depHeader).Count();

            // Example: two live DEP tasks but only one live DepHeader across all three declaration
            // kinds gives DepGoodsNotArrived, while two of each moves on to CheckDepStatus.
            if ((numberOfDeclarationsDepsAddedToJob + numberOfCdsDeclarationsDepsAddedToJob + numberOfCdsOfflineExportDeclarationsDepsAddedToJob) != numberOfDep)
            {
                return JobHeaderFinalisationStatus.DepGoodsNotArrived;
            }

            return CheckDepStatus(chiefDeclarationTasks, offlineExportTasks);
        }

        /// <summary>
        /// Returns the task with the lowest DisplayOrder among those carrying any kind of
        /// declaration, or null when none does. Tasks with equal order keep their collection order.
        /// </summary>
        private JobTaskStatus GetFirstJobTaskStausBasedOnDisplayOrder()
        {
            return JobTaskStatuses.Where(x => !BusinessObjectFunctions.IsBusinessObjectNull(x.CdsDeclaration) || !BusinessObjectFunctions.IsBusinessObjectNull(x.Declaration) || !BusinessObjectFunctions.IsBusinessObjectNull(x.CdsOfflineExportDeclaration)).OrderBy(y => y.DisplayOrder).FirstOrDefault();
        }

        /// <summary>
        /// True when any of the given declarations has a status outside the finished list; an empty
        /// list gives false.
        /// </summary>
        private bool CanSetCdsDeclarationStatus(List<CdsDeclaration> cdsDeclarations)
        {
            return cdsDeclarations.Any(cdsDeclaration => m_CdsValidFinalisationStatuses.Contains(cdsDeclaration.DeclarationStatusID) == false);
        }

        /// <summary>
        /// Same test, against the offline export finished list.
        /// </summary>
        private bool CanSetCdsOfflineExportDeclarationStatus(List<CdsOfflineExportDeclaration> cdsOfflineExportDeclarations)
        {
            return cdsOfflineExportDeclarations.Any(cdsDeclaration => m_CdsOfflineExportValidFinalisationStatuses.Contains(cdsDeclaration.DeclarationStatusID) == false);
        }

        /// <summary>
        /// True when any linked, non-ESD declaration has a status outside the six listed states.
        /// </summary>
        private bool CanSetChiefDeclarationStatus()
        {
            return Declarations.Any(declaration => declaration.DeclarationStatus != DeclarationStatusDataRow.Lodged(PersistenceManager) && declaration.DeclarationStatus != DeclarationStatusDataRow.LodgedAndQueried(PersistenceManager) && declaration.DeclarationStatus != DeclarationStatusDataRow.LodgedAndCancellationRefused(PersistenceManager) && declaration.DeclarationStatus != DeclarationStatusDataRow.AcceptedAndPermittedToProgress(PersistenceManager) && declaration.DeclarationStatus != DeclarationStatusDataRow.AcceptedAndDeparted(PersistenceManager) && declaration.DeclarationStatus != DeclarationStatusDataRow.MucrClosed(PersistenceManager) && declaration.DeclarationType != DeclarationTypeDataRow.ESD(PersistenceManager));
        }

        /// <summary>
        /// Each of the three declaration kinds passes when all its live DepHeaders are Departed or
        /// PermittedToProgress; a kind with no DepHeaders passes because both counts are 0. One
        /// failing kind gives DepStatus, and otherwise the result is DepOk. Example: three live CDS
        /// DepHeaders with two departed compares 3 against 2 and returns DepStatus.
        /// </summary>
        private JobHeaderFinalisationStatus CheckDepStatus(IList<CdsDeclaration> cdsDeclarations, IList<CdsOfflineExportDeclaration> cdsOfflineExportDeclarations)
        {
            var numberOfActualDepsPreparedForPhoneline =
                Declarations.SelectMany(declaration => declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader }).Where(
                    c => !c.depHeader.IsDeleted).Select(c => c.depHeader).Count();

            var chiefDepDepsPreparedForPhoneline =
            Declarations.SelectMany(declaration => declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader }).Where(
                c => !c.depHeader.IsDeleted && (c.depHeader.DepState == DepStateDataRow.Departed(PersistenceManager) || c.depHeader.DepState == DepStateDataRow.PermittedToProgress(PersistenceManager))).Select(c => c.depHeader).Count();

            var doAllChiefDepDepsHavePhonelineArrival = (numberOfActualDepsPreparedForPhoneline == chiefDepDepsPreparedForPhoneline);

            var cdsNumberOfActualDepsPreparedForPhoneline =
            cdsDeclarations.SelectMany(declaration => declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader }).Where(
                c => !c.depHeader.IsDeleted).Select(c => c.depHeader).Count();

            var cdsDepDepsPreparedForPhoneline =
            cdsDeclarations.SelectMany(declaration => declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader }).Where(
                c => !c.depHeader.IsDeleted && (c.depHeader.DepState == DepStateDataRow.Departed(PersistenceManager) || c.depHeader.DepState == DepStateDataRow.PermittedToProgress(PersistenceManager))).Select(c => c.depHeader).Count();

            var cdsDoAllDepDepsHavePhonelineArrival = (cdsNumberOfActualDepsPreparedForPhoneline == cdsDepDepsPreparedForPhoneline);

            var exportOfflineDeclarationnumberOfActualDepsPreparedForPhoneline =
                cdsOfflineExportDeclarations.SelectMany(declaration => declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader }).Where(
                    c => !c.depHeader.IsDeleted).Select(c => c.depHeader).Count();

            var exportOfflineDeclarationsDepDepsPreparedForPhoneline =
            cdsOfflineExportDeclarations.SelectMany(declaration => declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader }).Where(
                c => !c.depHeader.IsDeleted && (c.depHeader.DepState == DepStateDataRow.Departed(PersistenceManager) || c.depHeader.DepState == DepStateDataRow.PermittedToProgress(PersistenceManager))).Select(c => c.depHeader).Count();

            var exportOfflineDeclarationsDoAllDepDepsHavePhonelineArrival = (exportOfflineDeclarationnumberOfActualDepsPreparedForPhoneline == exportOfflineDeclarationsDepDepsPreparedForPhoneline);

            if (doAllChiefDepDepsHavePhonelineArrival == false || cdsDoAllDepDepsHavePhonelineArrival == false || exportOfflineDeclarationsDoAllDepDepsHavePhonelineArrival == false)
            {
                return JobHeaderFinalisationStatus.DepStatus;
            }

            return JobHeaderFinalisationStatus.DepOk;
        }

        /// <summary>
        /// Lazily yields the duplicate-task check, then whatever AddTaskToJobValidator reports for
        /// the key.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAddTask(string taskKey)
        {
            foreach (var failedResult in CheckTaskAlreadyAdded(taskKey))
            {
                yield return failedResult;
            }

            IEnumerable<IFailedValidationResult> results = new AddTaskToJobValidator().CanAddTaskToJob(this, taskKey);
            foreach (var result in results)
                yield return result;
        }

        /// <summary>
        /// Only keys outside the eight multiple-instance keys are limited to one live task. The
        /// result holds at most one failure, named after the existing JobTask's TaskName.
        /// dep.arriveGoods is not among the eight, so this check refuses a second live DEP task;
        /// AddDepTask does not call it.
        /// </summary>
        private IEnumerable<IFailedValidationResult> CheckTaskAlreadyAdded(string taskKey)
        {
            var failedValidationResults = new List<IFailedValidationResult> {};
            var allowedMulitpleTaskKeys = new[] { "jobTask://imports.air.customsAction", "jobTask://imports.ocean.customsAction", "jobTask://imports.road.customsAction", "jobTask://exports.air.customsAction", "jobTask://exports.ocean.customsAction", "jobTask://exports.road.customsAction", "jobTask://collectionNote", "jobTask://deliveryNote" };
            
            var existingTask = JobTaskStatuses.Where(jobTaskStatus => jobTaskStatus.JobTask.TaskKey == taskKey &&  !jobTaskStatus.IsDeleted  && !allowedMulitpleTaskKeys.Contains(jobTaskStatus.JobTask.TaskKey)).Select(jobTaskStatus => jobTaskStatus.JobTask).FirstOrDefault();
            
            if (!BusinessObjectFunctions.IsBusinessObjectNull(existingTask))
            {
                failedValidationResults.Add(new FailedValidationResult()
                {
                    ErrorMessage = String.Format(Resources.JobHeaderCannotAddMultipleTasksOfSameNameError, existingTask.TaskName),
                    ErrorType = FailedValidationType.Error,
                    RuleName = "CannotAddMoreThanOneTaskOfSameTypeRule"
                });
            }
            return failedValidationResults;
        }


        /// <summary>
        /// Unlike the lazy Can methods here, this one collects its checks into a list when called,
        /// so all of them run even when the caller only asks Any(). It requires an export job type,
        /// a CT status that is present and not the C row, a declaration that is not ELP, a free DEP
        /// role for the user and an allowed declaration type.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAddDepTask(Declaration declaration)
        {
            IList<IFailedValidationResult> validationResults = new List<IFailedValidationResult>();

            var validationResult = CheckExportJobType();
            if (validationResult != null)
            {
                validationResults.Add(validationResult);   
            }

            validationResult = CheckCommunityStatusGoods();
            if (validationResult != null)
            {
                validationResults.Add(validationResult);   
            }

            validationResult = CheckCtStatusPresent();
            if (validationResult != null)
            {
                validationResults.Add(validationResult);   
            }

            validationResult = CheckDeclarationType(declaration);
            if (validationResult != null)
            {
                validationResults.Add(validationResult);
            }

            validationResult = CheckUserHasDepRole(declaration);
            if (validationResult != null)
            {
                validationResults.Add(validationResult);
            }

            validationResult = ValidateDeclarationType(declaration);
            if (validationResult != null)
            {
                validationResults.Add(validationResult);
            }

            return validationResults;
        }

        /// <summary>
        /// CDS version of CanAddDepTask. The role check counts the CDS declaration's DepHeaders,
        /// and the type check refuses the simplifiedDestinationType internal type.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAddCdsDeclarationDepTask(CdsDeclaration declaration)
        {
            IList<IFailedValidationResult> validationResults = new List<IFailedValidationResult>();

            var validationResult = CheckExportJobType();
            if (validationResult != null)
            {
                validationResults.Add(validationResult);   
            }

            validationResult = CheckCommunityStatusGoods();
            if (validationResult != null)
            {
                validationResults.Add(validationResult);   
            }

            validationResult = CheckCtStatusPresent();
            if (validationResult != null)
            {
                validationResults.Add(validationResult);   
            }

            validationResult = CheckUserHasDepRoleCds(declaration.DepHeaders);
            if (validationResult != null)
            {
                validationResults.Add(validationResult);
            }

            validationResult = ValidateCdsDeclarationType(declaration);
            if (validationResult != null)
            {
                validationResults.Add(validationResult);
            }

            return validationResults;
        }

        /// <summary>
        /// Offline export version: the same job-level and role checks, with no declaration-type
        /// check.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAddCdsOfflineExportDeclarationDepTask(CdsOfflineExportDeclaration declaration)
        {
            IList<IFailedValidationResult> validationResults = new List<IFailedValidationResult>();

            var validationResult = CheckExportJobType();
            if (validationResult != null)
            {
                validationResults.Add(validationResult);   
            }

            validationResult = CheckCommunityStatusGoods();
            if (validationResult != null)
            {
                validationResults.Add(validationResult);   
            }

            validationResult = CheckCtStatusPresent();
            if (validationResult != null)
            {
                validationResults.Add(validationResult);   
            }

            validationResult = CheckUserHasDepRoleCds(declaration.DepHeaders);
            if (validationResult != null)
            {
                validationResults.Add(validationResult);
            }

            return validationResults;
        }

        /// <summary>
        /// Refuses the one internal declaration type held in simplifiedDestinationType; a null
        /// declaration passes.
        /// </summary>
        private IFailedValidationResult ValidateCdsDeclarationType(CdsDeclaration declaration)
        {
            var simplifiedDestinationType = new Guid("8D8FB9F9-A93C-409B-ACFB-B334860468AF");

            if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration) && declaration.InternalDeclarationTypeID == simplifiedDestinationType)
            {
                return new FailedValidationResult
                {
                    ErrorMessage = CYRETIX.Sequoia.BusinessObjectModel.Properties.Resources.JobHeaderDeclarationTypeProhibitsDepArrivalRuleMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "DeclarationTypeProhibitsDepArrivalRule"
                };
            }
            return null;
        }

        /// <summary>
        /// The logged-in user needs at least one DepRole, and the number of roles must differ from
        /// the count of live DepHeaders. Example: two roles with two live DepHeaders fail, while
        /// three roles with two DepHeaders pass; no roles always fails. The message here is a
        /// literal string rather than a resource.
        /// </summary>
        private IFailedValidationResult CheckUserHasDepRoleCds(FensaFen.Persistence.ReadOnlyEntityList<DepHeader> depHeaders)
        {
            var availableRoles = PersistenceManager.GetLoggedInUser().RolesOfType<DepRole>().ToArray();
            FailedValidationResult failedValidationResult = null;

            if (availableRoles.Count() == 0 || availableRoles.Count() == depHeaders.Where(x => !x.IsDeleted).Count())
            {
                failedValidationResult = new FailedValidationResult
                                            {
                                                ErrorMessage = "Maximum number of DEP tasks already assigned to this declaration",
                                                ErrorType = FailedValidationType.Error,
                                                RuleName = "NoAvailableDepRolesRule"
                                            };
            }

            return failedValidationResult;
        }

        /// <summary>
        /// Same role rule, counting the Declaration's live DepHeaders.
        /// </summary>
        private IFailedValidationResult CheckUserHasDepRole(Declaration declaration)
        {
            var availableRoles = PersistenceManager.GetLoggedInUser().RolesOfType<DepRole>().ToArray();
            FailedValidationResult failedValidationResult = null;

            if (availableRoles.Count() == 0 || availableRoles.Count() == declaration.DepHeaders.Where(x => !x.IsDeleted).Count())
            {
                failedValidationResult = new FailedValidationResult
                                            {
                                                ErrorMessage = "Maximum number of DEP tasks already assigned to this declaration",
                                                ErrorType = FailedValidationType.Error,
                                                RuleName = "NoAvailableDepRolesRule"
                                            };
            }

            return failedValidationResult;
        }

        /// <summary>
        /// DEP tasks are allowed only on export job types.
        /// </summary>
        private IFailedValidationResult CheckExportJobType()
        {
            if (JobType.IsExport)
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = CYRETIX.Sequoia.BusinessObjectModel.Properties.Resources.InvalidJobTypeForDepTaskMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = "InvalidJobType"
            };
        }

        /// <summary>
        /// An ELP declaration cannot take a DEP task.
        /// </summary>
        private IFailedValidationResult CheckDeclarationType(Declaration declaration)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration) && declaration.DeclarationType == DeclarationTypeDataRow.ELP(PersistenceManager))
            {
                return new FailedValidationResult
                {
                    ErrorMessage = CYRETIX.Sequoia.BusinessObjectModel.Properties.Resources.ElpDeclarationAlreadyMadeMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ElpDeclarationAlreadyMade"
                };
            }

            return null;
        }

        /// <summary>
        /// A job with no CT status fails this check.
        /// </summary>
        private IFailedValidationResult CheckCtStatusPresent()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(CommunityTransitStatus))
            {
                return new FailedValidationResult
                           {
                               ErrorMessage = CYRETIX.Sequoia.BusinessObjectModel.Properties.Resources.MandatoryCtStatusMessage,
                               ErrorType = FailedValidationType.Error,
                               RuleName = "CtStatusIsMandatory"
                           };
            }
            return null;
        }

        /// <summary>
        /// Same condition as ValidateCtStatusForDepArrival, reported with a different message and
        /// rule name.
        /// </summary>
        private IFailedValidationResult CheckCommunityStatusGoods()
        {
            if (CommunityTransitStatus == CommunityTransitDataRow.C(PersistenceManager))
            {
                return new FailedValidationResult
                           {
                               ErrorMessage = CYRETIX.Sequoia.BusinessObjectModel.Properties.Resources.CtStatusMustNotBeCMessage,
                               ErrorType = FailedValidationType.Error,
                               RuleName = "CtStatusIsC"
                           };
            }
            return null;
        }

        /// <summary>
        /// Finds the task holding the given inventory and sets its completion from
        /// IsInventoryTaskComplete on the job's AgentInventory property. Nothing happens when no
        /// task holds that inventory.
        /// </summary>
        private void UpdateAgentInventoryJobTaskStatus(AgentInventory agentInventory)
        {
            var jobTaskStatus = JobTaskStatuses.FirstOrDefault(x => x.AgentInventory == agentInventory); if (BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatus)) return;
            bool isComplete = AgentInventory.IsInventoryTaskComplete();
            jobTaskStatus.IsCompleted = isComplete;
        }

        /// <summary>
        /// Lazily yields the three deletion blockers: accepted declarations, an inventory linked
        /// alongside a non-removal declaration, and an inventory linked alongside a removal.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanDeleteJob()
        {
            var acceptedDeclarationValidationResult = CheckAcceptedDeclaration();
            if (acceptedDeclarationValidationResult != null)
            {
                yield return acceptedDeclarationValidationResult;
            }

            var validationResult = CheckInventoryLinkedDeclaration();
            if (validationResult != null)
            {
                yield return validationResult;
            }

            var inventoryLinkedRemovalValidationResult = CheckInventoryLinkedRemoval();
            if (inventoryLinkedRemovalValidationResult != null)
            {
                yield return inventoryLinkedRemovalValidationResult;
            }
        }

        /// <summary>
        /// Fails when the job has an inventory and any linked declaration is of a removal type.
        /// </summary>
        private IFailedValidationResult CheckInventoryLinkedRemoval()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(AgentInventory) || Declarations.Any(x => x.DeclarationType.IsRemoval) == false)
            {
                return null;
            }

            return new FailedValidationResult
                       {
                           ErrorMessage = Properties.Resources.InventoryLinkedRemovalProhibitsJobDeletionRuleMessage,
                           ErrorType = FailedValidationType.Error,
                           RuleName = "InventoryLinkedRemovalProhibitsJobDeletionRule"
                       };
        }

        /// <summary>
        /// Fails when the job has an inventory and the first JobDeclarations row, deleted link or
        /// not, points at a declaration that is not a removal. A job with no declarations passes.
        /// </summary>
        private IFailedValidationResult CheckInventoryLinkedDeclaration()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(AgentInventory) || this.JobDeclarations.Count == 0 || JobDeclarations[0].Declaration.DeclarationType.IsRemoval)
            {
                return null;
            }

            return new FailedValidationResult
                       {
                           ErrorMessage = Properties.Resources.InventoryLinkedDeclarationProhibitsJobDeletionRuleMessage,
                           ErrorType = FailedValidationType.Error,
                           RuleName = "InventoryLinkedDeclarationProhibitsJobDeletionRule"
                       };
        }

        /// <summary>
        /// Looks only at non-removal declarations. When all of them are deleted, or there are none,
        /// deletion is allowed; otherwise any ACC SadResponses entry on a live one blocks it.
        /// </summary>
        private IFailedValidationResult CheckAcceptedDeclaration()
        {
            var declarationsToDelete = Declarations.Where(x => x.DeclarationType.IsRemoval == false).ToList();
            if (declarationsToDelete.All(x => x.IsDeleted))
            {
                return null;
            }

            var acceptedResponses = from declarationToDelete in declarationsToDelete
                                    where declarationToDelete.IsDeleted == false
                                    from response in declarationToDelete.SadHeader.SadResponses
                                    where response.TypeOfResponse == ResponseTypeDataRow.ACC(PersistenceManager)
                                    select response;

            if (acceptedResponses.Count() == 0)
            {
                return null;
            }

            return new FailedValidationResult
                       {
                           ErrorMessage = Properties.Resources.AcceptedDeclarationProhibitsJobDeletionRuleMessage,
                           ErrorType = FailedValidationType.Error,
                           RuleName = "AcceptedDeclarationProhibitsJobDeletionRule"
                       };
        }

        /// <summary>
        /// A row still in the Added state has never been stored, so it is deleted directly with no
        /// checks. Any other job is checked and unlinked from its declarations, inventory and
        /// shipment, and is then only flagged deleted.
        /// </summary>
        public override void Delete()
        {
            if (this.RowState == System.Data.DataRowState.Added)
            {
                base.Delete();
                return;
            }
            // ToArray runs the lazy checks once, so Any and the message builder see the same
            // results.
            var issues = CanDeleteJob().ToArray();
            if (issues.Any())
            {
                throw new InvalidOperationException(BuildValidationMessage(issues));
            }

            RemoveLinksToAssociatedEntities();
            // The reference is replaced by the value GenerateNonUsableReference returns for 18, so
            // the old reference no longer stays on the flagged row.
            JobReference = GenerateNonUsableReference(18);
            IsDeleted = true;        
            ModifiedOn = DateTime.Now;
        }

        /// <summary>
        /// Declarations are deleted first, then the inventory link, then the shipment. The shipment
        /// is cleared through the Shipment setter and runs its checks.
        /// </summary>
        private void RemoveLinksToAssociatedEntities()
        {
            DeleteAssociatedDeclaration();
            DeleteAssociationToInventory();
            Shipment = PersistenceManager.GetNullEntity<Shipment>();
        }

        /// <summary>
        /// Validation only; AddAssociationToDeclaration runs the same check before linking.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAssignDeclaration(Declaration declaration)
        {
            return ValidationManager.CanLinkJobDeclaration(this, declaration);
        }

        /// <summary>
        /// Links a declaration once ValidationManager allows it. A refused link returns silently,
        /// so callers that need the reason use CanAssignDeclaration. When the declaration carries
        /// an inventory, that inventory's task completion is refreshed.
        /// </summary>
        public void AddAssociationToDeclaration(Declaration declaration)
        {
            // Any stops at the first failure.
            var validationResult = ValidationManager.CanLinkJobDeclaration(this, declaration);
            if (validationResult.Any())
            {
                return;                
            }
            JobAgentInventoryDeclarationLinkManager.LinkJobHeaderToDeclaration(this, declaration);
            var agentInventory = declaration.AgentInventory;

            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory) == false)
            {
                UpdateAgentInventoryJobTaskStatus(agentInventory);                
            }
        }

        /// <summary>
        /// CDS counterpart of AddAssociationToDeclaration. Validation failures return silently, and
        /// the link manager takes the declaration first and the job second.
        /// </summary>
        public void AddAssociationToCdsDeclaration(CdsDeclaration declaration)
        {
            var validationResult = ValidationManager.CanLinkJobCdsDeclaration(this, declaration);
            if (validationResult.Any())
            {
                return;
            }
            JobAgentInventoryDeclarationLinkManager.LinkCdsDeclarationToJob(declaration, this);
            var agentInventory = declaration.AgentInventory;

            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory) == false)
            {
                UpdateAgentInventoryJobTaskStatus(agentInventory);
            }
        }

        /// <summary>
        /// Links a safety and security declaration. Refusals return silently, and no task or
        /// inventory is touched.
        /// </summary>
        public void AddAssociationToSafetyAndSecurityDeclaration(SafetyAndSecurityDeclaration declaration)
        {
            var validationResult = ValidationManager.CanLinkJobSafetyAndSecurityDeclaration(this, declaration);
            if (validationResult.Any())
            {
                return;
            }

            JobAgentInventoryDeclarationLinkManager.LinkSafetyAndSecurityDeclarationToJob(declaration, this);
        }

        /// <summary>
        /// Only the link is removed; tasks that reference the declaration are left as they are.
        /// </summary>
        public void RemoveAssociationToDeclaration(Declaration declarationToRemove)
        {
            JobAgentInventoryDeclarationLinkManager.UnLinkJobHeaderFromDeclaration(this, declarationToRemove);
        }

        /// <summary>
        /// Skips when there is no inventory. Otherwise it stamps the inventory as modified and
        /// passes null, not a null entity, to the link manager.
        /// </summary>
        private void DeleteAssociationToInventory()
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(AgentInventory))
            {
                return;
            }
            AgentInventory.ModifiedOn = DateTime.Now;
            JobAgentInventoryDeclarationLinkManager.LinkJobHeaderToAgentInventory(this, null);
        }

        /// <summary>
        /// ToArray takes a snapshot so the loop does not enumerate JobDeclarations while the link
        /// manager changes it. Every linked declaration is unlinked and deleted, including those
        /// behind links flagged deleted.
        /// </summary>
        private void DeleteAssociatedDeclaration()
        {
            foreach (var declaration in JobDeclarations.Select(jobDeclaration => jobDeclaration.Declaration).ToArray())
            {
                JobAgentInventoryDeclarationLinkManager.UnLinkJobHeaderFromDeclaration(this, declaration);
                declaration.DeleteDeclaration();
            }
        }
        
        /// <summary>
        /// Fields stay editable while the linked declarations have no DepHeaders. Once they do,
        /// editing is blocked by any DepHeader in DepartedInland, AwaitingRelease or
        /// SeizedDestroyedOrReleasedToQueensWarehouse. Only Declaration rows are inspected here,
        /// not CDS ones.
        /// </summary>
        public bool CanEditFields()
        {
            if (Declarations.SelectMany(declaration => declaration.DepHeaders, (declaration, depHeader) => depHeader).Count() == 0) return true;
            return Declarations.SelectMany(declaration => declaration.DepHeaders, (declaration, depTask) => new { declaration, depTask }).Where(c => !c.depTask.DepState.IsNullEntity &&
                (c.depTask.DepState == DepStateDataRow.DepartedInland(PersistenceManager) || c.depTask.DepState == DepStateDataRow.AwaitingRelease(PersistenceManager) ||
                    c.depTask.DepState == DepStateDataRow.SeizedDestroyedOrReleasedToQueensWarehouse(PersistenceManager))).Select(c => c.depTask).Count() == 0;                     
        }

        /// <summary>
        /// Raises RemoveJobTask when a handler is attached.
        /// </summary>
        private void RaiseRemoveJobTask(JobTaskStatus taskName)
        {
            if (RemoveJobTask != null)
            {
                RemoveJobTask(this, taskName);
            }
        }

        /// <summary>
        /// First live task whose JobTask has the given key, or null when none matches.
        /// </summary>
        internal JobTaskStatus GetJobTaskFromKey(string taskKey)
        {
            return JobTaskStatuses.Where(task => (task.IsDeleted == false) && (task.JobTask.TaskKey == taskKey)).FirstOrDefault();
        }

        /// <summary>
        /// Save order for the job's related types. For each link type listed, the listed types it
        /// joins come earlier, for example JobTaskStatus and DepHeader before
        /// JobTaskStatusDepHeader.
        /// </summary>
        public Type[] GetSaveOrder()
        {
            return new Type[] { typeof(Account),typeof(Shipment),typeof(JobHeader),typeof(JobTaskStatus), typeof(JobDeclaration), typeof(JobAgentInventory), typeof(JobTaskStatusShipment), typeof(DepHeader), typeof(JobTaskStatusDepHeader), typeof(JobTaskStatusDeclaration), typeof(JobTaskStatusAgentInventory) };
        }

        /// <summary>
        /// Marks the job modified and creates a new external reference. The type name is written in
        /// full because inside this class the simple name JobReference refers to the job's
        /// reference property.
        /// </summary>
        public JobReference AddExternalJobReference()
        {
            ModifiedOn = DateTime.Now;
            return CYRETIX.Sequoia.BusinessObjectModel.JobReference.Create(this);
        }

        /// <summary>
        /// Marks the job modified and deletes the given reference.
        /// </summary>
        public void RemoveExternalReference(JobReference referenceToRemove)
        {
            ModifiedOn = DateTime.Now;
            referenceToRemove.Delete();
        }

        #region IDeclarationInformation Members

        /// <summary>
        /// Raised by RaiseRemoveJobTask with the job as sender and the affected task.
        /// </summary>
        public event Action<object, JobTaskStatus> RemoveJobTask;
          
        #endregion
    }
}
