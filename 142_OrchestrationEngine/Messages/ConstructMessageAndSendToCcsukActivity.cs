/*
 * Builds and runs a fixed three-step sequence that creates a new message with its log, fills it
 * from a business object summary for the "ccsuk" gateway, and then sends it. All data moves
 * through ActivityBind objects. This activity's DestinationProcessUri, BusinessObjectSummary,
 * BusinessObjectSummary.Id and UserId feed the creator step, and the summary plus both code types
 * feed the populator. The creator's NewMessage and NewMessageLog feed both later steps. A nested
 * validator reports unset required properties, but only when the activity sits inside a parent.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    using System;
    using System.Diagnostics;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.AopPatterns;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;

    /// <summary>
    ///   The <see cref="ConstructMessageAndSendToCcsukActivity" />
    ///   constructs and sends a message to the CCSUK
    /// </summary>
    [ActivityValidator(typeof(ConstructMessageAndSendToCcsukActivity.ConstructMessageAndSendToCcsukActivityValidator))]
    public class ConstructMessageAndSendToCcsukActivity : SequenceActivity
    {
        #region Child Activities

        /// <summary>
        ///   The activity that sends the messages
        /// </summary>
        private SendMessageToCcsukAndLogActivity SendMessageToCcsukAndLog;

        /// <summary>
        ///   The activity to populate the message with the contents of the job
        /// </summary>
        private PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity PopulateEdiMessageFromBusinessObjectSummaryAndLog;

        /// <summary>
        ///   The activity to construct a new edi message with the appropriate history attached.
        /// </summary>
        private CreateNewMessageAndLogActivity CreateNewMessageAndLog;

        #endregion Child Activities

        /// <summary>
        ///   manages the various sub activities that make up 
        ///   the construct and send message to CCSUK
        /// </summary>
        public ConstructMessageAndSendToCcsukActivity()
        {
            // Every instance gets the same child tree and bindings, so callers only set the five
            // public properties.
            this.InitializeComponent();
        }

        #region Component Initialisation

        /// <summary>
        /// Bindings find their source by the Name string, and
        /// "ConstructMessageAndSendToCcsukActivity" means this activity. Renaming any child or this
        /// activity without updating every matching bind.Name breaks resolution. The bind named
        /// ..._MessageLogForMessageActivityBindExtension actually points at the populator's
        /// MessageToSend and is attached to the sender's BuiltMessage. Children run in the order
        /// they are added to Activities: create, then populate, then send. That order lets the
        /// later steps read the new message. CanModifyActivities must be true while children are
        /// added and is reset to false at the end.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;

            var populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageLogForMessageActivityBindExtension =
                new ActivityBind();
            var createNewMessageAndLog_NewMessageLogActivityBindExtension = new ActivityBind();
            var createNewMessageAndLog_NewMessageActivityBindExtension = new ActivityBind();
            var populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageInformationSourceActivityBindExtension =
                new ActivityBind();
            var populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageLogForMessageActivityBindExtension1 =
                new ActivityBind();
            var populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageToPopulateActivityBindExtension =
                new ActivityBind();
            var populateEdiMessageFromBusinessObjectSummaryAndLogActivity_RecipientCodeTypeActivityBindExtension =
                new ActivityBind();
            var populateEdiMessageFromBusinessObjectSummaryAndLogActivity_SenderCodeTypeActivityBindExtension =
                new ActivityBind();
            var createNewMessageAndLog_DestinationProcessUriActivityBindExtension = new ActivityBind();
            var createNewMessageAndLog_EntityIdActivityBindExtension = new ActivityBind();
            var createNewMessageAndLog_EntitySummaryActivityBindExtension = new ActivityBind();
            var createNewMessageAndLog_UserIdActivityBindExtension = new ActivityBind();

            this.SendMessageToCcsukAndLog = new SendMessageToCcsukAndLogActivity();
            this.PopulateEdiMessageFromBusinessObjectSummaryAndLog =
                new PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity();
            this.CreateNewMessageAndLog = new CreateNewMessageAndLogActivity();

            // 
            // populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageLogForMessageActivityBindExtension
            // 
            populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageLogForMessageActivityBindExtension
                .Name = "PopulateEdiMessageFromBusinessObjectSummaryAndLog";
            populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageLogForMessageActivityBindExtension.Path =
                "MessageToSend";

            // 
            // createNewMessageAndLog_NewMessageLogActivityBindExtension
            // 
            createNewMessageAndLog_NewMessageLogActivityBindExtension.Name = "CreateNewMessageAndLog";
            createNewMessageAndLog_NewMessageLogActivityBindExtension.Path = "NewMessageLog";

            // 
            // SendMessageToCcsukAndLog
            // 
            this.SendMessageToCcsukAndLog.MessageSent = false;

            // 
            // createNewMessageAndLog_NewMessageActivityBindExtension
            // 
            createNewMessageAndLog_NewMessageActivityBindExtension.Name = "CreateNewMessageAndLog";
            createNewMessageAndLog_NewMessageActivityBindExtension.Path = "NewMessage";

            // 
            // SendMessageToCcsukAndLog
            // 
            this.SendMessageToCcsukAndLog.Name = "SendMessageToCcsukAndLog";
            this.SendMessageToCcsukAndLog.SetBinding(
                SendMessageToCcsukAndLogActivity.MessageLogForMessageProperty,
                ((ActivityBind)(createNewMessageAndLog_NewMessageLogActivityBindExtension)));
            this.SendMessageToCcsukAndLog.SetBinding(SendMessageToCcsukAndLogActivity.MessageToSendProperty,
                    ((ActivityBind)(createNewMessageAndLog_NewMessageActivityBindExtension)));
            this.SendMessageToCcsukAndLog.SetBinding(SendMessageToCcsukAndLogActivity.BuiltMessageProperty,
                    ((ActivityBind)(populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageLogForMessageActivityBindExtension)));

            // 
            // PopulateEdiMessageFromBusinessObjectSummaryAndLog
            // 
            this.PopulateEdiMessageFromBusinessObjectSummaryAndLog.DestinationGatewayName = "ccsuk";
            populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageInformationSourceActivityBindExtension
                .Name = "ConstructMessageAndSendToCcsukActivity";
            populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageInformationSourceActivityBindExtension
                .Path = "BusinessObjectSummary";

            // 
            // populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageLogForMessageActivityBindExtension1
            // 
            populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageLogForMessageActivityBindExtension1.Name = "CreateNewMessageAndLog";
            populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageLogForMessageActivityBindExtension1.Path = "NewMessageLog";

            // 
            // populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageToPopulateActivityBindExtension
            // 
            populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageToPopulateActivityBindExtension.Name = "CreateNewMessageAndLog";
            populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageToPopulateActivityBindExtension.Path = "NewMessage";

            // 
            // PopulateEdiMessageFromBusinessObjectSummaryAndLog
            // 
            this.PopulateEdiMessageFromBusinessObjectSummaryAndLog.Name =
                "PopulateEdiMessageFromBusinessObjectSummaryAndLog";
            this.PopulateEdiMessageFromBusinessObjectSummaryAndLog.SetBinding(
                PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageInformationSourceProperty,
                ((ActivityBind)(populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageInformationSourceActivityBindExtension)));
            this.PopulateEdiMessageFromBusinessObjectSummaryAndLog.SetBinding(
                PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageLogForMessageProperty,
                ((ActivityBind)(populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageLogForMessageActivityBindExtension1)));
            this.PopulateEdiMessageFromBusinessObjectSummaryAndLog.SetBinding(
                PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageToPopulateProperty,
                ((ActivityBind)(populateEdiMessageFromBusinessObjectSummaryAndLogActivity_MessageToPopulateActivityBindExtension)));
            populateEdiMessageFromBusinessObjectSummaryAndLogActivity_RecipientCodeTypeActivityBindExtension.Name =
                "ConstructMessageAndSendToCcsukActivity";
            populateEdiMessageFromBusinessObjectSummaryAndLogActivity_RecipientCodeTypeActivityBindExtension.Path =
                "RecipientCodeType";

            // 
            // createNewMessageAndLog_DestinationProcessUriActivityBindExtension
            // 
            createNewMessageAndLog_DestinationProcessUriActivityBindExtension.Name =
                "ConstructMessageAndSendToCcsukActivity";
            createNewMessageAndLog_DestinationProcessUriActivityBindExtension.Path =
                "DestinationProcessUri";

            // 
            // CreateNewMessageAndLog
            // 
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            this.CreateNewMessageAndLog.SetBinding(
                CreateNewMessageAndLogActivity.DestinationProcessUriProperty,
                ((ActivityBind)(createNewMessageAndLog_DestinationProcessUriActivityBindExtension)));

            // 
            // populateEdiMessageFromBusinessObjectSummaryAndLogActivity_SenderCodeTypeActivityBindExtension
            // 
            populateEdiMessageFromBusinessObjectSummaryAndLogActivity_SenderCodeTypeActivityBindExtension.Name =
                "ConstructMessageAndSendToCcsukActivity";
            populateEdiMessageFromBusinessObjectSummaryAndLogActivity_SenderCodeTypeActivityBindExtension.Path =
                "SenderCodeType";

            // 
            // PopulateEdiMessageFromBusinessObjectSummaryAndLog
            // 
            this.PopulateEdiMessageFromBusinessObjectSummaryAndLog.SetBinding(
                PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.RecipientCodeTypeProperty,
                ((ActivityBind)(populateEdiMessageFromBusinessObjectSummaryAndLogActivity_RecipientCodeTypeActivityBindExtension)));
            this.PopulateEdiMessageFromBusinessObjectSummaryAndLog.SetBinding(
                PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.SenderCodeTypeProperty,
                ((ActivityBind)(populateEdiMessageFromBusinessObjectSummaryAndLogActivity_SenderCodeTypeActivityBindExtension)));

            // 
            // createNewMessageAndLog_EntityIdActivityBindExtension
            // 
            createNewMessageAndLog_EntityIdActivityBindExtension.Name =
                "ConstructMessageAndSendToCcsukActivity";
            createNewMessageAndLog_EntityIdActivityBindExtension.Path = "BusinessObjectSummary.Id";

            // 
            // createNewMessageAndLog_EntitySummaryActivityBindExtension
            // 
            createNewMessageAndLog_EntitySummaryActivityBindExtension.Name =
                "ConstructMessageAndSendToCcsukActivity";
            createNewMessageAndLog_EntitySummaryActivityBindExtension.Path =
                "BusinessObjectSummary";

            // 
            // CreateNewMessageAndLog
            // 
            this.CreateNewMessageAndLog.SetBinding(
                CreateNewMessageAndLogActivity.EntityIdProperty,
                ((ActivityBind)(createNewMessageAndLog_EntityIdActivityBindExtension)));
            this.CreateNewMessageAndLog.SetBinding(
                CreateNewMessageAndLogActivity.EntitySummaryProperty,
                ((ActivityBind)(createNewMessageAndLog_EntitySummaryActivityBindExtension)));

            // 
            // createNewMessageAndLog_UserIdActivityBindExtension
            // 
            createNewMessageAndLog_UserIdActivityBindExtension.Name =
                "ConstructMessageAndSendToCcsukActivity";
            createNewMessageAndLog_UserIdActivityBindExtension.Path =
                "UserId";

            // 
            // CreateNewMessageAndLog
            // 
            this.CreateNewMessageAndLog.SetBinding(
                CreateNewMessageAndLogActivity.UserIdProperty,
                ((ActivityBind)(createNewMessageAndLog_UserIdActivityBindExtension)));

            // 
            // ConstructMessageAndSendToCcsukActivity
            // 
            this.Activities.Add(this.CreateNewMessageAndLog);
            this.Activities.Add(this.PopulateEdiMessageFromBusinessObjectSummaryAndLog);
            this.Activities.Add(this.SendMessageToCcsukAndLog);
            this.Name = "ConstructMessageAndSendToCcsukActivity";
            this.CanModifyActivities = false;
        }

        #endregion Component Initialisation

        #region Dependency Properties

        /// <summary>
        ///   The workflow property for <see cref="DestinationProcessUri" />
        /// </summary>
        public static DependencyProperty DestinationProcessUriProperty =
            DependencyProperty.Register(
                CYRETIX.Common.Utilities.GetMemberName<ConstructMessageAndSendToCcsukActivity>(thisActivity => thisActivity.DestinationProcessUri),
                typeof(ProcessUri),
                typeof(ConstructMessageAndSendToCcsukActivity));

        /// <summary>
        /// Both a literal value and a binding satisfy the validator. An error is raised only when
        /// the value is null and no binding is set.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public ProcessUri DestinationProcessUri
        {
            // The value is kept in the dependency property store, which is also where a binding
            // set on this property is attached.
            get { return (ProcessUri)this.GetValue(DestinationProcessUriProperty); }
            set { this.SetValue(DestinationProcessUriProperty, value); }
        }

        /// <summary>
        ///   The workflow property for <see cref="BusinessObjectSummary" />
        /// </summary>
        public static DependencyProperty BusinessObjectSummaryProperty =
            DependencyProperty.Register(
                CYRETIX.Common.Utilities.GetMemberName<ConstructMessageAndSendToCcsukActivity>(thisActivity => thisActivity.BusinessObjectSummary),
                typeof(BusinessObjectSummary),
                typeof(ConstructMessageAndSendToCcsukActivity));

        /// <summary>
        /// Like DestinationProcessUri, this passes validation if it is either non-null or bound.
        /// Both the creator step (whole summary and its Id) and the populator step read it.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary BusinessObjectSummary
        {
            // The cast fails with InvalidCastException only if something other than a
            // BusinessObjectSummary was stored; a null passes through.
            get { return (BusinessObjectSummary)this.GetValue(BusinessObjectSummaryProperty); }
            set { this.SetValue(BusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        ///   The workflow property for <see cref="UserId" />
        /// </summary>
        public static DependencyProperty UserIdProperty =
            DependencyProperty.Register(
                CYRETIX.Common.Utilities.GetMemberName<ConstructMessageAndSendToCcsukActivity>(thisActivity => thisActivity.UserId),
                typeof(Guid),
                typeof(ConstructMessageAndSendToCcsukActivity));

        /// <summary>
        /// Guid.Empty counts as unset. A populated Guid or a binding is needed to pass validation.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public Guid UserId
        {
            get { return (Guid)this.GetValue(UserIdProperty); }
            set { this.SetValue(UserIdProperty, value); }
        }

        /// <summary>
        ///   The workflow property for <see cref="SenderCodeType" />
        /// </summary>
        public static readonly DependencyProperty SenderCodeTypeProperty =
            DependencyProperty.Register(
                CYRETIX.Common.Utilities.GetMemberName<ConstructMessageAndSendToCcsukActivity>(activity => activity.SenderCodeType),
                typeof(CodeType), typeof(ConstructMessageAndSendToCcsukActivity));

        /// <summary>
        /// Unlike the first three properties, only a non-default value passes validation here. A
        /// binding alone still produces an error.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public CodeType SenderCodeType
        {
            get { return (CodeType)GetValue(SenderCodeTypeProperty); }
            set { SetValue(SenderCodeTypeProperty, value); }
        }

        /// <summary>
        ///   The workflow property for <see cref="RecipientCodeType" />
        /// </summary>
        public static readonly DependencyProperty
            RecipientCodeTypeProperty =
                DependencyProperty.Register(
                    CYRETIX.Common.Utilities.GetMemberName<ConstructMessageAndSendToCcsukActivity>(activity => activity.RecipientCodeType),
                    typeof(CodeType),
                    typeof(ConstructMessageAndSendToCcsukActivity));

        /// <summary>
        /// The populator step reads this through a binding to "RecipientCodeType". It follows the
        /// same non-default rule as SenderCodeType.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public CodeType RecipientCodeType
        {
            get { return (CodeType)GetValue(RecipientCodeTypeProperty); }
            set { SetValue(RecipientCodeTypeProperty, value); }
        }

        /// <summary> Gets a value indicating whether the message was sent. </summary>
        /// <value> A value indicating whether the message was sent. </value>
        public bool MessageSent
        {
            // Returns a constant true; no child activity's state, including
            // SendMessageToCcsukAndLog.MessageSent, is read.
            get { return true; }
        }

        #endregion Dependency Properties

        /// <summary>
        /// Hooked in by the ActivityValidator attribute on the outer class, so workflow validation
        /// calls it for each instance.
        /// </summary>
        private class ConstructMessageAndSendToCcsukActivityValidator : ActivityValidator
        {
            /// <summary>
            /// All five checks share this number, so the property name passed to each error is what
            /// tells them apart.
            /// </summary>
            private const int PropertyValueNotSetErrorNumber = 5001;

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // A non-null object of any other type is rejected with an exception rather than a
                // validation error.
                var thisActivity = obj as ConstructMessageAndSendToCcsukActivity;
                if (thisActivity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(ConstructMessageAndSendToCcsukActivity)));
                }

                // The base class results come first, and this validator appends its own errors to
                // that same collection.
                var errors = base.ValidateProperties(manager, obj);

                // A root-level instance with no parent returns only the base errors. For example,
                // a ConstructMessageAndSendToCcsukActivity validated on its own skips all five
                // checks.
                if (thisActivity.Parent != null)
                {
                    // Each check adds at most one error, so a child with nothing set gets five
                    // errors here. Those are one for each of the three null or empty properties
                    // and one for each of the two code types.
                    CheckDestinationProcessUri(thisActivity, errors);
                    CheckBusinessObject(thisActivity, errors);
                    CheckUserId(thisActivity, errors);
                    CheckSenderCodeType(thisActivity, errors);
                    CheckRecipientCodeType(thisActivity, errors);
                }

                return errors;
            }

            private static void CheckDestinationProcessUri(ConstructMessageAndSendToCcsukActivity activity, ValidationErrorCollection errors)
            {
                // The unbound-and-null test needs both parts true. A bound property whose literal
                // value is still null passes, because the binding supplies the value at run time.
                if (activity.DestinationProcessUri == null
                    && activity.GetBinding(DestinationProcessUriProperty) == null)
                {
                    // The name comes from the member expression, so it tracks a property rename
                    // rather than needing a hand-written string.
                    string paramName = CYRETIX.Common.ExtentionMethods.GetMemberName(activity, x => x.DestinationProcessUri);

                    // The false argument marks this as an error, not a warning, and paramName
                    // links it to the property.
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, paramName),
                        PropertyValueNotSetErrorNumber,
                        false,
                        paramName);
                    errors.Add(error);
                }
            }

            private static void CheckBusinessObject(ConstructMessageAndSendToCcsukActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as CheckDestinationProcessUri, applied to the summary.
                if (activity.BusinessObjectSummary == null
                    && activity.GetBinding(BusinessObjectSummaryProperty) == null)
                {
                    string paramName = CYRETIX.Common.ExtentionMethods.GetMemberName(activity, x => x.BusinessObjectSummary);

                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, paramName),
                        PropertyValueNotSetErrorNumber,
                        false,
                        paramName);
                    errors.Add(error);
                }
            }

            private static void CheckUserId(ConstructMessageAndSendToCcsukActivity activity, ValidationErrorCollection errors)
            {
                // For example, UserId left at Guid.Empty with no bind gives one error built from
                // PropertyMustBeBoundOrAPopulatedGuid. Any non-empty Guid, or any binding, gives
                // none.
                if (activity.UserId == Guid.Empty
                    && activity.GetBinding(UserIdProperty) == null)
                {
                    string paramName = CYRETIX.Common.ExtentionMethods.GetMemberName(activity, x => x.UserId);

                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedGuid, paramName),
                        PropertyValueNotSetErrorNumber,
                        false,
                        paramName);
                    errors.Add(error);
                }
            }

            private static void CheckSenderCodeType(ConstructMessageAndSendToCcsukActivity activity, ValidationErrorCollection errors)
            {
                // GetBinding is not consulted, so a value that is only bound still compares equal
                // to the default here and is reported.
                if (activity.SenderCodeType == default(CodeType))
                {
                    string paramName = CYRETIX.Common.ExtentionMethods.GetMemberName(activity, x => x.SenderCodeType);

                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeSetToANonDefaultValue, paramName),
                        PropertyValueNotSetErrorNumber,
                        false,
                        paramName);
                    errors.Add(error);
                }
            }

            private static void CheckRecipientCodeType(ConstructMessageAndSendToCcsukActivity activity, ValidationErrorCollection errors)
            {
                // Mirrors CheckSenderCodeType; it uses the same message resource and the same
                // error number.
                if (activity.RecipientCodeType == default(CodeType))
                {
                    string paramName = CYRETIX.Common.ExtentionMethods.GetMemberName(activity, x => x.RecipientCodeType);

                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeSetToANonDefaultValue, paramName),
                        PropertyValueNotSetErrorNumber,
                        false,
                        paramName);
                    errors.Add(error);
                }
            }
        }
    }
}
