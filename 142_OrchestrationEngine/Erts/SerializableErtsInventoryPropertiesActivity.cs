/*
 * Loads an ErtsInventory business object from the BusinessObjectSummary bound to this workflow
 * activity and copies chosen fields into read-only properties for later workflow steps. Execute
 * runs the load-and-copy and retries it when the exception message mentions a deadlock, pausing
 * one second between tries. Loading uses a fresh persistence manager and rejects a null result, a
 * result of the wrong type, or a null entity. After the scalar fields are copied, the child
 * inventory IDs are collected. When there are children, CheckSubordinateTypes sorts them into
 * splits or houses and flags whether any split needs amendment.
 */
using System;
using System.Diagnostics;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.DirectDataAccess;
using System.Workflow.ComponentModel;
using System.Reflection;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    [Serializable]
    public class SerializableErtsInventoryPropertiesActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registered under the BusinessObjectSummary property's own name, taken from the lambda,
        /// and the property below reads and writes its value through this registration instead of
        /// through a field.
        /// </summary>
        public static DependencyProperty BusinessObjectSummaryProperty =
            DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<SerializableErtsInventoryPropertiesActivity>(x => x.BusinessObjectSummary),
                typeof (BusinessObjectSummary), typeof (SerializableErtsInventoryPropertiesActivity));


        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "Activity1";
        }

        public SerializableErtsInventoryPropertiesActivity()
        {
            InitializeComponent();
            // Starts as an empty array so a reader sees no children, not null, before Execute has
            // run.
            SubordinateRecordPrimaryKeys = new Guid[0];
        }

        public BusinessObjectSummary BusinessObjectSummary
        {
            get { return ((BusinessObjectSummary)this.GetValue(BusinessObjectSummaryProperty)); }
            set { base.SetValue(BusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// These outputs are set only by ExposeBusinessObjectProperties during Execute and hold
        /// their defaults until then.
        /// </summary>
        public Guid? ErtsInventoryStatusId { get; private set; }
        public ErtsInventoryStatusEnum ErtsInventoryStatus { get; private set; }

        public Guid? CustomsStatusId { get; private set; }
        public string CustomsStatusCode { get; private set; }
        public string CustomsSummaryText { get; private set; }

        public bool IsPrearrival { get; private set; }
        public Guid[] SubordinateRecordPrimaryKeys { get; private set; }

        public bool IsStatus1Set { get; private set; }
        public int? PiecesExpected { get; private set; }
        public int PiecesDelivered { get; private set; }
        public int PiecesReceived { get; private set; }
        public bool HasBeenModified { get; private set; }

        /// <summary>
        /// These three stay false unless the inventory has children, because only then does
        /// CheckSubordinateTypes run, and it sets at most one of HasSplits and HasHouses.
        /// </summary>
        public bool HasSplits { get; private set; }
        public bool HasHouses { get; private set; }
        public bool SplitsRequireAmendment { get; private set; }

        public bool IsStatus2Set { get; private set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // The counter moves only after a deadlock, so i runs 0 to 3 and allows at most four
            // attempts, and success leaves the loop through break.
            for (var i = 0; i < 4;) //Retry logic for dealing with deadlocks
            {
                try
                {
                    var inventory = GetErtsInventoryFromBusinessObjectSummary();
                    ExposeBusinessObjectProperties(inventory);
                    break;
                }
                catch (Exception e)
                {
                    // A deadlock is recognised only by a case-sensitive substring of the message,
                    // and any other exception, or a deadlock on the fourth attempt when i is 3, is
                    // logged and rethrown.
                    if (e.Message.Contains("deadlock") && i < 3)
                    {
                        i++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", i);
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", e);
                        throw;
                    }
                }
            }
            // The work is synchronous, so the activity closes straight away.
            return ActivityExecutionStatus.Closed;
        }

        private ErtsInventory GetErtsInventoryFromBusinessObjectSummary()
        {
            Logger.Debug("Getting Persistence manager");
            // A new persistence manager is created on every attempt, retries included.
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            Logger.Debug("Retrieving ErtsInventory business object from summary");
            var boInstance = BusinessObjectSummary.GetBusinessObject(persistenceManager);
            // The three checks separate a missing object, an object of another type and a null
            // entity, so each failure gets its own message.
            if (boInstance == null)
                throw new NullReferenceException(
                    "In SerializableErtsInventoryPropertiesActivity: Expected to get an object of type ErtsInventory from the businessObjectSummary, but got a null instead");
            var inventory = boInstance as ErtsInventory;
            if (inventory == null)
                throw new InvalidPropertyValueException(
                    "In SerializableErtsInventoryPropertiesActivity: Expected to get an object of type ErtsInventory from the businessObjectSummary, but got an object of type " +
                    boInstance.GetType() + " instead");
            if (inventory.IsNullEntity)
                throw new InvalidPropertyValueException(
                    "In SerializableErtsInventoryPropertiesActivity: Expected to get an object of type ErtsInventory from the businessObjectSummary, but got a null entity instead");
            return inventory;
        }

        private void ExposeBusinessObjectProperties(ErtsInventory inventory)
        {
            Logger.Debug("Setting ErtsInventory properties");

            ErtsInventoryStatusId = inventory.ErtsInventoryStatusID;
            // A null status ID maps to None, and any other ID is turned into the enum by
            // DirectDataAccessFactory.GetEnum.
            ErtsInventoryStatus = ErtsInventoryStatusId == null
                ? ErtsInventoryStatusEnum.None
                : CYRETIX.Sequoia.DirectDataAccess.DirectDataAccessFactory.GetEnum<ErtsInventoryStatusEnum>(
                    ErtsInventoryStatusId.Value);

            CustomsStatusId = inventory.CustomsStatusID;
            CustomsStatusCode =  inventory.CustomsStatus.Code;
            CustomsSummaryText =  inventory.CustomsSummaryText;

            HasBeenModified = inventory.DataModified;

            IsPrearrival = inventory.IsPreArrival;
            Nullable<System.DateTime> status1set = inventory.Status1Set;
            IsStatus1Set = status1set.HasValue;
            // After Execute, PiecesExpected is never null, because a missing value is reported as
            // 0.
            PiecesExpected = inventory.PiecesExpected.HasValue ? inventory.PiecesExpected : 0;
            PiecesDelivered = inventory.PiecesDelivered;
            PiecesReceived = inventory.PiecesReceived;

            Nullable<bool> status2set = inventory.Status2Set;
            // A null Status2Set counts as false, and this flag carries the stored boolean, while
            // IsStatus1Set only tests whether a date is present.
            IsStatus2Set = status2set.HasValue ? inventory.Status2Set.Value : false;

            // Keys keep the enumeration order of ChildErtsInventories.
            SubordinateRecordPrimaryKeys = inventory.ChildErtsInventories
                .Select(childInventory => childInventory.ErtsInventoryID)
                .ToArray();

            if (SubordinateRecordPrimaryKeys.Length > 0)
                CheckSubordinateTypes(inventory);
        }

        private void CheckSubordinateTypes(ErtsInventory superior)
        {
            Logger.Debug("Check on subordinate types");
            var splits =
                superior.ChildErtsInventories.Where(
                    inventory => !string.IsNullOrEmpty(inventory.AirWaybillSplitReference)).ToArray();
            // Children count as houses only when none of them has a split reference. For example,
            // with two children where one has a split reference, HasSplits is true and HasHouses
            // stays false.
            if (splits.Count() == 0)
            {
                HasHouses = true;
            }
            else
            {
                HasSplits = true;
                foreach (var split in splits)
                {
                    // The scan stops at the first split that matches, since one is enough to set
                    // the flag.
                    if (!IsSplitRecordAwaitingMessageSent(split)) continue;
                    SplitsRequireAmendment = true;
                    break;
                }
            }
        }

        private static bool IsSplitRecordAwaitingMessageSent(ErtsInventory inventory)
        {
            // True for an unmodified split whose status is neither awaiting amendment nor awaiting
            // creation, and for any split awaiting deletion whether or not it was modified. For
            // example, a modified split awaiting deletion gives true, while a modified split in
            // any other status gives false.
            return
                (!inventory.DataModified &&
                 inventory.ErtsInventoryStatus !=
                 ErtsInventoryStatusDataRow.AwaitingAmendment(inventory.PersistenceManager) &&
                 inventory.ErtsInventoryStatus !=
                 ErtsInventoryStatusDataRow.AwaitingCreation(inventory.PersistenceManager))
                || (inventory.ErtsInventoryStatus ==
                    ErtsInventoryStatusDataRow.AwaitingDeletion(inventory.PersistenceManager)) ;
        }
    }
}
