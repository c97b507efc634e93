/*
 * Runs a lookup-then-create sequence for inventory records. The constructor builds the child
 * activities through InitializeComponent. ExposeConsignmentDetails reads the bound
 * InventoryQueryResponse, and FindErtsInventory searches by its location, air waybill and shed
 * fields. When the RecordNotFound rule holds, the badge lookup and shed checks run and may create
 * the record. ReFetchErtsInventoryRecord then repeats the search. If CheckQuanebexRecordFound
 * holds, the record's Id is stored in QuanebexInventoryId and an interShedRemovalNotification is
 * published. The validator and dependency properties supply the inputs that the child bindings
 * read.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    #region Validator

    [ActivityValidator(typeof(CreateSkeletonErtsInventoryRecordActivity.CreateSkeletonErtsInventoryRecordActivityValidator))]
    public partial class CreateSkeletonErtsInventoryRecordActivity
    {
        /// <summary>
        /// Design-time validator attached through the ActivityValidator attribute above. It adds
        /// property errors to the errors from the base validator.
        /// </summary>
        private class CreateSkeletonErtsInventoryRecordActivityValidator : ActivityValidator
        {
            [Aspects.DebugEntryExitAspect]
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CreateSkeletonErtsInventoryRecordActivity activity = obj as CreateSkeletonErtsInventoryRecordActivity;
                // Any other object type is a misuse of the validator, so it throws rather than
                // returning errors.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateSkeletonErtsInventoryRecordActivity)));

                ValidationErrorCollection collection = base.ValidateProperties(manager, obj);

                // The checks run only when the activity sits inside a parent. A parentless
                // instance returns just the base errors.
                if (activity.Parent != null)
                {
                    CheckGatewayName(activity, collection);
                    CheckCukfsaMessage(activity, collection);
                    CheckInventoryQueryResponse(activity, collection);
                }

                return collection;
            }
            [Aspects.DebugEntryExitAspect]
            private static void CheckGatewayName(CreateSkeletonErtsInventoryRecordActivity activity, ValidationErrorCollection errors)
            {
                // A literal value and a binding are both accepted. The error is added only when
                // the name is empty or null and no binding exists either.
                if (string.IsNullOrEmpty(activity.GatewayName) && activity.GetBinding(CreateSkeletonErtsInventoryRecordActivity.GatewayNameProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.GatewayName);
                    // Error number 5001 with isWarning false, so the workflow fails validation
                    // rather than just warning.
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
            [Aspects.DebugEntryExitAspect]
            private static void CheckCukfsaMessage(CreateSkeletonErtsInventoryRecordActivity activity, ValidationErrorCollection errors)
            {
                // As with GatewayName, either a non-null value or a binding satisfies the check.
                if (activity.CukfsaMessage == null && activity.GetBinding(CreateSkeletonErtsInventoryRecordActivity.CukfsaMessageProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.CukfsaMessage);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
            [Aspects.DebugEntryExitAspect]
            private static void CheckInventoryQueryResponse(CreateSkeletonErtsInventoryRecordActivity activity, ValidationErrorCollection errors)
            {
                // Unlike the other checks, a literal value does not count here: only a binding
                // passes. Several child activities bind by name to this property, and so do the
                // refetch and notification steps through the records it leads to.
                if (activity.GetBinding(CreateSkeletonErtsInventoryRecordActivity.InventoryQueryResponseProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.InventoryQueryResponse);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
    #endregion Validator

    #region Properties

    public partial class CreateSkeletonErtsInventoryRecordActivity : SequenceActivity
    {
        /// <summary>
        /// Dependency property registered under the CukfsaMessage member name, so workflow bindings
        /// can target it.
        /// </summary>
        public static DependencyProperty CukfsaMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateSkeletonErtsInventoryRecordActivity>(x => x.CukfsaMessage), typeof(IEdiMessage), typeof(CreateSkeletonErtsInventoryRecordActivity));
        [Aspects.DebugEntryExitAspect]
        public IEdiMessage CukfsaMessage
        {
            get
            {
                return (IEdiMessage)GetValue(CukfsaMessageProperty);
            }
            set
            {
                SetValue(CukfsaMessageProperty, value);
            }
        }

        /// <summary>
        /// Source read by ExposeConsignmentDetails, LookupErtsBadge and
        /// CreateErtsInventoryRecordFromInterShedTransfer through their bindings.
        /// </summary>
        public static DependencyProperty InventoryQueryResponseProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateSkeletonErtsInventoryRecordActivity>(x => x.InventoryQueryResponse), typeof(InventoryQueryResponse), typeof(CreateSkeletonErtsInventoryRecordActivity));
        [Aspects.DebugEntryExitAspect]
        [ValidationOption(ValidationOption.Required)]
        public InventoryQueryResponse InventoryQueryResponse
        {
            get
            {
                return (InventoryQueryResponse)GetValue(InventoryQueryResponseProperty);
            }
            set
            {
                SetValue(InventoryQueryResponseProperty, value);
            }
        }

        /// <summary>
        /// Backing property for GatewayName, which the validator requires to be populated or bound.
        /// </summary>
        public static DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateSkeletonErtsInventoryRecordActivity>(x => x.GatewayName), typeof(String), typeof(CreateSkeletonErtsInventoryRecordActivity));

        [Aspects.DebugEntryExitAspect]
        public string GatewayName
        {
            get
            {
                return (string)GetValue(GatewayNameProperty);
            }
            set
            {
                SetValue(GatewayNameProperty, value);
            }
        }


        /// <summary>
        /// Holds a Guid, so it reads as Guid.Empty until SetQuanebexInventoryIdProperty assigns it.
        /// </summary>
        public static DependencyProperty QuanebexInventoryIdProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateSkeletonErtsInventoryRecordActivity>(x => x.QuanebexInventoryId), typeof(Guid), typeof(CreateSkeletonErtsInventoryRecordActivity));

        [Aspects.DebugEntryExitAspect]
        public Guid QuanebexInventoryId
        {
            get
            {
                return (Guid)GetValue(QuanebexInventoryIdProperty);
            }
            set
            {
                SetValue(QuanebexInventoryIdProperty, value);
            }
        }
    }
    #endregion Properties

    #region ExecuteMethods

    partial class CreateSkeletonErtsInventoryRecordActivity
    {
        /// <summary>
        /// InitializeComponent must run here so that the child activities and their bindings exist
        /// before the runtime executes the sequence.
        /// </summary>
        public CreateSkeletonErtsInventoryRecordActivity()
        {
            InitializeComponent();
        }



        /// <summary>
        /// ExecuteCode handler of the SetQuanebexInventoryId code activity.
        /// </summary>
        [Aspects.DebugEntryExitAspect]
        void SetQuanebexInventoryIdProperty(object sender, EventArgs e)
        {
            // This runs first in the QuanebexRecordFound branch, after ReFetchErtsInventoryRecord,
            // so it reads the refetched summary and not the result of the first FindErtsInventory
            // search.
            QuanebexInventoryId = ReFetchErtsInventoryRecord.ErtsInventorySummary.Id;
        }




    }
    #endregion ExecuteMethods
}
