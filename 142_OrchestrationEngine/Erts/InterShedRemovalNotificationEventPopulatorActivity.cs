/*
 * Windows Workflow activity that turns a business-object summary into an XML inter-shed removal
 * notification. At run time it loads the inventory record the summary points to through a new
 * persistence manager, copies that record's fields into an
 * InterShedRemovalNotificationEventPayload, and stores the payload, serialized to XML, in Payload
 * before finishing at once. The nested validator, attached through the class attribute, reports a
 * design-time error when the summary is neither set nor bound, but only for an activity placed
 * inside a parent.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using BusinessObjectModel;
    using BusinessObjectModel.Factory;
    using ExtentionMethods = CYRETIX.Common.ExtentionMethods;

    /// <summary>
    /// The workflow designer and compiler run this validator against every instance when the
    /// workflow is validated.
    /// </summary>
    [ActivityValidator(typeof(InterShedRemovalNotificationEventPopulatorActivityValidator))]
    public class InterShedRemovalNotificationEventPopulatorActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The property name comes from a lambda, so it follows renames of
        /// QuanebexInventorySummary. Keeping the value in a dependency property is what lets the
        /// property be bound, which the validator accepts in place of a literal value.
        /// </summary>
        public static DependencyProperty QuanebexInventorySummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<InterShedRemovalNotificationEventPopulatorActivity>(activity => activity.QuanebexInventorySummary), typeof(BusinessObjectSummary), typeof(InterShedRemovalNotificationEventPopulatorActivity));
        /// <summary>
        /// Plain field holding the result of Execute; it stays null until Execute has finished.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _payload;

        public BusinessObjectSummary QuanebexInventorySummary
        {
            get
            {
                return ((BusinessObjectSummary)(base.GetValue(QuanebexInventorySummaryProperty)));
            }
            set
            {
                base.SetValue(QuanebexInventorySummaryProperty, value);
            }
        }

        public String Payload
        {
            get
            {
                return this._payload;
            }
            set
            {
                this._payload = value;
            }
        }

        public InterShedRemovalNotificationEventPopulatorActivity()
        {
            this.InitializeComponent();
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "InterShedRemovalNotificationEventPopulatorActivity";
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // A binding can still resolve to null at run time, so this guard stops before any
            // persistence work is done.
            Check.ArgumentNotNull(QuanebexInventorySummary, ExtentionMethods.GetMemberName<InterShedRemovalNotificationEventPopulatorActivity, BusinessObjectSummary>(this, thisActivity => thisActivity.QuanebexInventorySummary));

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            Logger.Debug(x => x.Message("About to Fetch QuanebexInventory with ID: [{0}] to create InterShedRemovalNotificationEventPayload", QuanebexInventorySummary.Id));

            // The as cast gives null when the loaded object is not an ErtsInventory, and
            // ValidBusinessObject checks the result before any field is read.
            var quanebexInventory = QuanebexInventorySummary.GetBusinessObject(persistenceManager) as ErtsInventory;
            Check.ValidBusinessObject(quanebexInventory);

            Logger.Debug(x => x.Message("Mapping QuanebexInventory with ID: [{0}] to an InterShedRemovalNotificationEventPayload", QuanebexInventorySummary.Id));

            // The nested navigations such as Badge.UnLocation, Agent, PreviousShed and
            // OriginUnLocation are dereferenced without checks, so a missing related object throws
            // NullReferenceException here. GoodsDescription maps null or empty to null and
            // otherwise trims, so "  Parts " becomes "Parts", while "   " becomes an empty string,
            // not null.
            var eventPayload = new InterShedRemovalNotificationEventPayload
            {
                AgentReference = quanebexInventory.AgentReference,
                ExternalReference = quanebexInventory.ExternalReference,
                RecipientShed = quanebexInventory.ShedCode,
                RecipientShedLocation = quanebexInventory.Badge.UnLocation.IataPortCode,
                NominatedAgent = quanebexInventory.Agent.Code,
                SenderShed = quanebexInventory.PreviousShed.Code,
                SenderShedLocation = quanebexInventory.PreviousShed.UnLocation.IataPortCode,
                AirWaybillPrefix = quanebexInventory.AirWaybillPrefix,
                AirWaybillMaster = quanebexInventory.AirWaybillMaster,
                AirWaybillHouse = quanebexInventory.AirWaybillHouse,
                AirWaybillSplitReference = quanebexInventory.AirWaybillSplitReference,
                Origin = quanebexInventory.OriginUnLocation.IataPortCode,
                Destination = quanebexInventory.DestinationIataPort,
                AirCarrierCode = quanebexInventory.CarrierCode,
                FlightNumber = quanebexInventory.FlightNumber,
                FlightDate = quanebexInventory.FlightDate,
                ShipmentDescriptionCode = quanebexInventory.ShipmentDescriptionCode,
                NumberOfPieces = quanebexInventory.PiecesExpected,
                GrossWeight = quanebexInventory.GrossWeight,
                GoodsDescription = string.IsNullOrEmpty(quanebexInventory.GoodsDescription) ? null : quanebexInventory.GoodsDescription.Trim()
            };

            Logger.Debug(x => x.Message("Serialising event payload to XML"));
            // Payload is assigned only after the whole mapping succeeds, so an exception above
            // leaves its earlier value in place.
            Payload = new CYRETIX.Common.Xml.XmlSerialization().SerializeObjectToXml(eventPayload);

            Logger.Debug(x => x.Message("Closing activity."));

            // Closed tells the runtime the work completed synchronously, with no scheduled child
            // work or wait.
            return ActivityExecutionStatus.Closed;
        }

        #region Validator

        private class InterShedRemovalNotificationEventPopulatorActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as InterShedRemovalNotificationEventPopulatorActivity;
                // A wrong object type is a programming error, so it throws instead of adding a
                // validation error.
                if (activity == null)
                {
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(InterShedRemovalNotificationEventPopulatorActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                // An activity with no parent, such as one validated on its own, skips the summary
                // check.
                if (activity.Parent != null)
                {
                    CheckQuanebexInventorySummarySet(activity, errors);
                }

                return errors;
            }

            private static void CheckQuanebexInventorySummarySet(InterShedRemovalNotificationEventPopulatorActivity activity, ValidationErrorCollection errors)
            {
                // Either a literal value or a binding satisfies the rule. The error uses number
                // 5001, is not a warning, and names the property so the designer can point at it.
                if (activity.QuanebexInventorySummary == null && activity.GetBinding(QuanebexInventorySummaryProperty) == null)
                {
                    var member = ExtentionMethods.GetMemberName<InterShedRemovalNotificationEventPopulatorActivity, BusinessObjectSummary>(activity, x => x.QuanebexInventorySummary);
                    var validationError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, member), 5001, false, member);
                    errors.Add(validationError);
                }
            }
        }

        #endregion
    }
}
