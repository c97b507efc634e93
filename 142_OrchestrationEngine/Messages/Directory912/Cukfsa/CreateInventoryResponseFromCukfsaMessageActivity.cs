/*
 * A Windows Workflow sequence activity that builds an inventory query response from a source EDI
 * message and then records the updated business object in a message log. Its inputs are dependency
 * properties. InitializeComponent binds the two child activities to them by path: the
 * response-creation child reads GatewayName, SourceInventoryQueryId and SourceMessage, and the log
 * child reads MessageLogToUpdate. The children run in the order they are added, so the response is
 * created before the log is updated. A nested validator reports required inputs that are not
 * supplied once the activity is placed inside a parent.
 */
using System;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.Service.Contracts;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    /// <summary>
    /// Makes the workflow validator run the nested validator's checks against every instance of
    /// this activity.
    /// </summary>
    [ActivityValidator(typeof(CreateInventoryQueryResponseFromCukfsaMessageActivity.CreateInventoryQueryResponseFromCukfsaMessageActivityValidator))]
    public class CreateInventoryQueryResponseFromCukfsaMessageActivity : SequenceActivity
    {
        #region Constructors

        public CreateInventoryQueryResponseFromCukfsaMessageActivity()
        {
            InitializeComponent();
        }

        #endregion


        #region Bindable Properties

        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateInventoryQueryResponseFromCukfsaMessageActivity>(x => x.GatewayName), typeof (String), typeof (CreateInventoryQueryResponseFromCukfsaMessageActivity));

        public String GatewayName
        {
            get { return (String) GetValue(GatewayNameProperty); }
            set { SetValue(GatewayNameProperty, value); }
        }

        public static readonly DependencyProperty MessageLogToUpdateProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateInventoryQueryResponseFromCukfsaMessageActivity>(x => x.MessageLogToUpdate), typeof (BusinessObjectSummary),
                                        typeof (CreateInventoryQueryResponseFromCukfsaMessageActivity));

        public BusinessObjectSummary MessageLogToUpdate
        {
            get { return (BusinessObjectSummary) GetValue(MessageLogToUpdateProperty); }
            set { SetValue(MessageLogToUpdateProperty, value); }
        }


        public static readonly DependencyProperty SourceInventoryQueryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateInventoryQueryResponseFromCukfsaMessageActivity>(x => x.SourceInventoryQuery), typeof (WcfObject), typeof (CreateInventoryQueryResponseFromCukfsaMessageActivity));


        public WcfObject SourceInventoryQuery
        {
            get { return (WcfObject) GetValue(SourceInventoryQueryProperty); }
            set { SetValue(SourceInventoryQueryProperty, value); }
        }


        public static readonly DependencyProperty SourceMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateInventoryQueryResponseFromCukfsaMessageActivity>(x => x.SourceMessage), typeof (IEdiMessage),
                                        typeof (CreateInventoryQueryResponseFromCukfsaMessageActivity));

        public IEdiMessage SourceMessage
        {
            get { return (IEdiMessage) GetValue(SourceMessageProperty); }
            set { SetValue(SourceMessageProperty, value); }
        }


        #endregion

        #region Proxy Properties

        /// <summary>
        /// Passes through the child's Response, which InitializeComponent sets to null, so reading
        /// this before the child has run gives null unless something else has assigned it.
        /// </summary>
        public InventoryQueryResponse NewInventoryQueryResponse
        {
            get { return CreateInventoryResponse.Response; }
        }

        /// <summary>
        /// Exists so the child can bind to a plain Guid by path. When SourceInventoryQuery is null
        /// it falls back to Guid.Empty; otherwise the value is read as an InventoryQuery and its
        /// QueryKey is returned.
        /// </summary>
        public Guid SourceInventoryQueryId
        {
            get
            {
                var result = Guid.Empty;

                if (SourceInventoryQuery != null)
                    result = (SourceInventoryQuery as InventoryQuery).QueryKey;

                return result;
            }
        }

        #endregion


        #region InitializeComponent

        /// <summary>
        /// Setting CanModifyActivities to true allows the Activities collection to change, and
        /// setting it back to false at the end locks it again. Each ActivityBind uses this
        /// activity's Name plus a property Path, so the child property resolves to the same-named
        /// property here at run time. If Name changed without the binds changing, they would no
        /// longer resolve.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            CanModifyActivities = true;
            var createInventoryQueryResponseFromCukfsaMessageActivity_MessageLogToUpdateBind = new ActivityBind();
            var createInventoryQueryResponseFromCukfsaMessageActivity_GatewayNameBind = new ActivityBind();
            var createInventoryQueryResponseFromCukfsaMessageActivity_SourceInventoryQueryIdBind = new ActivityBind();
            var createInventoryQueryResponseFromCukfsaMessageActivity_SourceMessageBind = new ActivityBind();
            RecordBusinessObjectUpdatedInMessageLog = new RecordBusinessObjectUpdatedInMessageLogActivity();
            CreateInventoryResponse = new CreateInventoryResponseActivity();
            // 
            // createInventoryQueryResponseFromCukfsaMessageActivity_MessageLogToUpdateBind
            // 
            createInventoryQueryResponseFromCukfsaMessageActivity_MessageLogToUpdateBind.Name = "CreateInventoryQueryResponseFromCukfsaMessageActivity";
            createInventoryQueryResponseFromCukfsaMessageActivity_MessageLogToUpdateBind.Path = "MessageLogToUpdate";
            // 
            // RecordBusinessObjectUpdatedInMessageLog
            // 
            RecordBusinessObjectUpdatedInMessageLog.Name = "RecordBusinessObjectUpdatedInMessageLog";
            RecordBusinessObjectUpdatedInMessageLog.SetBinding(RecordBusinessObjectUpdatedInMessageLogActivity.MessageLogToUpdateProperty,
                                                               ((ActivityBind)(createInventoryQueryResponseFromCukfsaMessageActivity_MessageLogToUpdateBind)));
            // 
            // createInventoryQueryResponseFromCukfsaMessageActivity_GatewayNameBind
            // 
            createInventoryQueryResponseFromCukfsaMessageActivity_GatewayNameBind.Name = "CreateInventoryQueryResponseFromCukfsaMessageActivity";
            createInventoryQueryResponseFromCukfsaMessageActivity_GatewayNameBind.Path = "GatewayName";
            // 
            // createInventoryQueryResponseFromCukfsaMessageActivity_SourceInventoryQueryIdBind
            // 
            createInventoryQueryResponseFromCukfsaMessageActivity_SourceInventoryQueryIdBind.Name = "CreateInventoryQueryResponseFromCukfsaMessageActivity";
            createInventoryQueryResponseFromCukfsaMessageActivity_SourceInventoryQueryIdBind.Path = "SourceInventoryQueryId";
            // 
            // createInventoryQueryResponseFromCukfsaMessageActivity_SourceMessageBind
            // 
            createInventoryQueryResponseFromCukfsaMessageActivity_SourceMessageBind.Name = "CreateInventoryQueryResponseFromCukfsaMessageActivity";
            createInventoryQueryResponseFromCukfsaMessageActivity_SourceMessageBind.Path = "SourceMessage";
            // 
            // CreateInventoryResponse
            // 
            CreateInventoryResponse.Name = "CreateInventoryResponse";
            CreateInventoryResponse.Response = null;
            CreateInventoryResponse.SetBinding(CreateInventoryResponseActivity.GatewayNameProperty,
                                               ((ActivityBind)(createInventoryQueryResponseFromCukfsaMessageActivity_GatewayNameBind)));
            CreateInventoryResponse.SetBinding(CreateInventoryResponseActivity.SourceInventoryQueryIdProperty,
                                               ((ActivityBind)(createInventoryQueryResponseFromCukfsaMessageActivity_SourceInventoryQueryIdBind)));
            CreateInventoryResponse.SetBinding(CreateInventoryResponseActivity.SourceMessageProperty,
                                               ((ActivityBind)(createInventoryQueryResponseFromCukfsaMessageActivity_SourceMessageBind)));
            // 
            // CreateInventoryQueryResponseFromCukfsaMessageActivity
            // 
            Activities.Add(CreateInventoryResponse);
            Activities.Add(RecordBusinessObjectUpdatedInMessageLog);
            Name = "CreateInventoryQueryResponseFromCukfsaMessageActivity";
            CanModifyActivities = false;
        }

        #endregion

        /// <summary>
        /// Child activities created and ordered by InitializeComponent. NewInventoryQueryResponse
        /// reads its result through CreateInventoryResponse.
        /// </summary>
        private RecordBusinessObjectUpdatedInMessageLogActivity RecordBusinessObjectUpdatedInMessageLog;
        private CreateInventoryResponseActivity CreateInventoryResponse;

        #region Validator

        private sealed class CreateInventoryQueryResponseFromCukfsaMessageActivityValidator : ActivityValidator
        {
            /// <summary>
            /// An object of any other type is a misuse of the validator and throws rather than
            /// returning errors. The property checks run only when Parent is set, so the activity
            /// is not flagged while it stands alone, for example when it is being designed by
            /// itself.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateInventoryQueryResponseFromCukfsaMessageActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                                                      typeof (CreateInventoryQueryResponseFromCukfsaMessageActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckGatewayName(activity, errors);
                    CheckMessageLogToUpdate(activity, errors);
                    CheckSourceMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckGatewayName(CreateInventoryQueryResponseFromCukfsaMessageActivity activity,
                                                 ValidationErrorCollection errors)
            {
                // GatewayName passes if it either holds a non-empty literal or is bound. The other
                // two checks accept only a binding.
                if (string.IsNullOrEmpty(activity.GatewayName) && activity.GetBinding(GatewayNameProperty) == null)
                {
                    var errorMsg = activity.GetMemberName(x => x.GatewayName);
                    // Error number 5001 is shared by all three checks, and false marks the result
                    // as an error rather than a warning. The property name is attached so the
                    // error points at that property.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, errorMsg),
                                                    5001, false, errorMsg);

                    errors.Add(error);
                }
            }

            private static void CheckMessageLogToUpdate(CreateInventoryQueryResponseFromCukfsaMessageActivity activity,
                ValidationErrorCollection errors)
            {
                // MessageLogToUpdate must be bound because the log child reads it only through the
                // binding path set up in InitializeComponent.
                if (activity.GetBinding(MessageLogToUpdateProperty) == null)
                {
                    var errorMsg = activity.GetMemberName(x => x.MessageLogToUpdate);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, errorMsg),
                        5001, false, errorMsg);

                    errors.Add(error);
                }
            }

            private static void CheckSourceMessage(CreateInventoryQueryResponseFromCukfsaMessageActivity activity,
                ValidationErrorCollection errors)
            {
                // SourceMessage must be bound for the same reason, since the response child
                // receives it through its own binding.
                if (activity.GetBinding(SourceMessageProperty) == null)
                {
                    var errorMsg = activity.GetMemberName(x => x.SourceMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, errorMsg),
                        5001, false, errorMsg);

                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
