/*
 * Fills an outgoing FSA reply that tells the sender of an FSR that no matching consignment record
 * was found, as a Windows Workflow Foundation activity. Both messages come in through dependency
 * properties, which the workflow can set or bind. Execute reads the FSR, writes addressing, an air
 * waybill and one free-text line into the FSA, and closes in the same call. A nested validator
 * reports either property that is neither set nor bound, but only once the activity has a parent.
 */
using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsr;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
    /// <summary>
    /// Ties the nested validator below to this activity, so workflow validation runs its property
    /// checks.
    /// </summary>
    [ActivityValidator(typeof(PopulateNoMatchingErtsInventoryFoundFsaMessageValidator))]
    public class PopulateNoMatchingErtsInventoryFoundFsaMessageActivity : Activity
    {
        public PopulateNoMatchingErtsInventoryFoundFsaMessageActivity()
        {
            InitializeComponent();
        }

        #region DependencyProperty Definitions

        /// <summary>
        /// Registered under the name that GetMemberName produces from the accessor lambda, so the
        /// registered name is not a separate string literal.
        /// </summary>
        public static readonly DependencyProperty FsaMessageToPopulateProperty =
            DependencyProperty.Register(
            CYRETIX.Common.Utilities.GetMemberName<PopulateNoMatchingErtsInventoryFoundFsaMessageActivity>(
                 thisActivity => thisActivity.FsaMessageToPopulate), typeof(FsaMessage), typeof(PopulateNoMatchingErtsInventoryFoundFsaMessageActivity));

        [ValidationOption(ValidationOption.Required)]
        public FsaMessage FsaMessageToPopulate
        {
            get
            {
                return (FsaMessage)GetValue(FsaMessageToPopulateProperty);
            }
            set
            {
                SetValue(FsaMessageToPopulateProperty, value);
            }
        }

        public static readonly DependencyProperty SourceFsrMessageProperty =
           DependencyProperty.Register(
           CYRETIX.Common.Utilities.GetMemberName<PopulateNoMatchingErtsInventoryFoundFsaMessageActivity>(
                thisActivity => thisActivity.SourceFsrMessage), typeof(FsrMessage), typeof(PopulateNoMatchingErtsInventoryFoundFsaMessageActivity));

        [ValidationOption(ValidationOption.Required)]
        public FsrMessage SourceFsrMessage
        {
            get
            {
                return (FsrMessage)GetValue(SourceFsrMessageProperty);
            }
            set
            {
                SetValue(SourceFsrMessageProperty, value);
            }
        }

        #endregion		

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "PopulateNoMatchingErtsInventoryFoundFsaMessageActivity";
        }

        /// <summary>
        /// Runs synchronously: it mutates the bound FSA object in place and returns Closed, with no
        /// scheduled child work.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Both inputs are checked before any of their members are read below.
            Check.PropertyNotNull(SourceFsrMessage, this.GetMemberName(x => x.SourceFsrMessage));
            Check.PropertyNotNull(FsaMessageToPopulate, this.GetMemberName(x => x.FsaMessageToPopulate));


            // The reply's interchange header carries the FSR's message id as its reverse routing
            // address.
            FsaMessageToPopulate.Unb.ReverseRoutingAddress = SourceFsrMessage.MessageId;  
    
            // Sender and recipient are swapped so the reply goes back to whoever sent the FSR.
            FsaMessageToPopulate.SenderAddress = SourceFsrMessage.RecipientAddress;
            FsaMessageToPopulate.RecipientAddress = SourceFsrMessage.SenderAddress;

            // The air waybill number is split by position below. For "176-12345675", characters 0
            // to 2 give prefix "176", index 3 is skipped, and the 8 characters from index 4 give
            // "12345675". A value shorter than 12 characters makes Substring throw.
            FsaConsignment fsaConsignment = FsaMessageToPopulate.AddConsignment();

            // AWB Prefix
            fsaConsignment.AirlinePrefix = SourceFsrMessage.AirWaybillNumber.Substring(0, 3);

            // AWB Serial Number
            fsaConsignment.AirWaybillNumber = SourceFsrMessage.AirWaybillNumber.Substring(4, 8);


            var otherServicesInfo = fsaConsignment.AddOtherServiceInfo();

            // This fixed text is the only content of the single other-service-info entry added to
            // the consignment.
            otherServicesInfo.FreeTextLine1 = "NO MATCHING CONSIGNMENT RECORD FOUND";

            return ActivityExecutionStatus.Closed;
        }

        #region Custom Validators

        /// <summary>
        /// Each of the two properties must either hold a value or have a binding. Either one alone
        /// is enough to pass.
        /// </summary>
        class PopulateNoMatchingErtsInventoryFoundFsaMessageValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as PopulateNoMatchingErtsInventoryFoundFsaMessageActivity;

                // Being handed any other activity type is treated as a programming error, not a
                // validation error.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PopulateNoMatchingErtsInventoryFoundFsaMessageActivity)));

                // Base errors are kept and the custom checks append to the same collection, so the
                // caller gets a single combined result.
                var baseErrors = base.ValidateProperties(manager, obj);

                // don't add any errors if my parent isn't set yet
                if (activity.Parent != null)
                {
                    CheckFsaMessageToPopulate(activity, baseErrors);
                    CheckSourceFsrMessage(activity, baseErrors);
                }

                return baseErrors;
            }

            private static void CheckFsaMessageToPopulate(PopulateNoMatchingErtsInventoryFoundFsaMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.FsaMessageToPopulate == null &&
                    activity.GetBinding(PopulateNoMatchingErtsInventoryFoundFsaMessageActivity.FsaMessageToPopulateProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.FsaMessageToPopulate);
                    // The false argument makes this an error rather than a warning. Both checks
                    // use number 5001 and tell the properties apart by the property name.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckSourceFsrMessage(PopulateNoMatchingErtsInventoryFoundFsaMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.SourceFsrMessage == null &&
                    activity.GetBinding(PopulateNoMatchingErtsInventoryFoundFsaMessageActivity.SourceFsrMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.SourceFsrMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
        #endregion
    }
}
