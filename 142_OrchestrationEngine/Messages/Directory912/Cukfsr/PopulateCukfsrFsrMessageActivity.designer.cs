namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsr
{
    using System;
    using System.ComponentModel.Design.Serialization;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

    using CYRETIX.Sequoia.EdiMessages;

    using BusinessObjectSummary = CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary;



    [ActivityValidator(typeof(PopulateCukfsrFsrMessageActivity.PopulateCukfsrFsrMessageActivityValidator))]
    public class PopulateCukfsrFsrMessageActivity : System.Workflow.Activities.SequenceActivity
    {
        #region Fields

        private PopulateCukFsrFsrMessageFromQueryActivity PopulateCukFsrFsrMessageFromQuery;
        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;

        #endregion

        #region Constructor

        public PopulateCukfsrFsrMessageActivity()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            CanModifyActivities = true;

            ActivityBind messagelog = new ActivityBind();
            ActivityBind messageToPopulate = new ActivityBind();
            ActivityBind gatewayName = new ActivityBind();
            ActivityBind source = new ActivityBind();
            ActivityBind newMessage = new ActivityBind();

            UpdateOutgoingMessageLogWithMessageDetail = new UpdateOutgoingMessageLogWithMessageDetailActivity();
            PopulateCukFsrFsrMessageFromQuery = new PopulateCukFsrFsrMessageFromQueryActivity();

            // UpdateOutgoingMessageLogWithMessageDetail
            //
            messagelog.Name = "PopulateCukfsrFsrMessageActivity";
            messagelog.Path = "MessageLogBusinessObjectSummary";
            UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";

            messageToPopulate.Name = "PopulateCukfsrFsrMessageActivity";
            messageToPopulate.Path = "MessageToPopulate";

            UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, messagelog);
            UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, messageToPopulate);

            // PopulateCukFsrFsrMessageFromQuery
            //
            gatewayName.Name = "PopulateCukfsrFsrMessageActivity";
            gatewayName.Path = "DestinationGatewayName";

            source.Name = "PopulateCukfsrFsrMessageActivity";
            source.Path = "MessageInformationSource";

            newMessage.Name = "PopulateCukfsrFsrMessageActivity";
            newMessage.Path = "MessageToPopulate";

            PopulateCukFsrFsrMessageFromQuery.Name = "PopulateCukFsrFsrMessageFromQuery";
            PopulateCukFsrFsrMessageFromQuery.SetBinding(BasePopulateMessageActivity.GatewayNameProperty, gatewayName);
            PopulateCukFsrFsrMessageFromQuery.SetBinding(BasePopulateMessageActivity.MessageInformationSourceProperty, source);
            PopulateCukFsrFsrMessageFromQuery.SetBinding(BasePopulateMessageActivity.NewMessageProperty, newMessage);

            Activities.Add(PopulateCukFsrFsrMessageFromQuery);
            Activities.Add(UpdateOutgoingMessageLogWithMessageDetail);

            Name = "PopulateCukfsrFsrMessageActivity";

            CanModifyActivities = false;
        }

        #endregion

        #region Properties

        [ValidationOption(ValidationOption.Required)]
        public string DestinationGatewayName
        {
            get { return (string)GetValue(DestinationGatewayNameProperty); }
            set { SetValue(DestinationGatewayNameProperty, value); }
        }

        public static readonly DependencyProperty DestinationGatewayNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PopulateCukfsrFsrMessageActivity>(x => x.DestinationGatewayName),
                                        typeof(string), typeof(PopulateCukfsrFsrMessageActivity));

        [ValidationOption(ValidationOption.Required)]
        public object MessageInformationSource
        {
            get { return GetValue(MessageInformationSourceProperty); }
            set { SetValue(MessageInformationSourceProperty, value); }
        }

        public static readonly DependencyProperty MessageInformationSourceProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PopulateCukfsrFsrMessageActivity>(x => x.MessageInformationSource),
                                        typeof(object), typeof(PopulateCukfsrFsrMessageActivity));

        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage MessageToPopulate
        {
            get { return (IEdiMessage)GetValue(MessageToPopulateProperty); }
            set { SetValue(MessageToPopulateProperty, value); }
        }

        public static readonly DependencyProperty MessageToPopulateProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PopulateCukfsrFsrMessageActivity>(x => x.MessageToPopulate),
                                        typeof(IEdiMessage), typeof(PopulateCukfsrFsrMessageActivity));

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageLogBusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(MessageLogBusinessObjectSummaryProperty); }
            set { SetValue(MessageLogBusinessObjectSummaryProperty, value); }
        }

        public static readonly DependencyProperty MessageLogBusinessObjectSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PopulateCukfsrFsrMessageActivity>(x => x.MessageLogBusinessObjectSummary),
                                        typeof(BusinessObjectSummary), typeof(PopulateCukfsrFsrMessageActivity));

        public string MessageToSend { get { return UpdateOutgoingMessageLogWithMessageDetail.MessageToSend; } }

        #endregion
        #region Nested Classes

        #region Nested Type: PopulateCukfsrFsrMessageActivityValidator

        private class PopulateCukfsrFsrMessageActivityValidator : ActivityValidator
        {
            #region Methods

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager,
                                                                         object obj)
            {
                var activity = obj as PopulateCukfsrFsrMessageActivity;
                if(activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PopulateCukfsrFsrMessageActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if(activity.Parent != null)
                {
                    CheckDestinationGateway(activity, errors);
                    CheckMessageInformationSource(activity, errors);
                    CheckMessageToPopulate(activity, errors);
                    CheckMessagelogSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDestinationGateway(PopulateCukfsrFsrMessageActivity activity,
                                                        ValidationErrorCollection errors)
            {
                if(!String.IsNullOrEmpty(activity.DestinationGatewayName))
                    return;

                string name = activity.GetMemberName(x => x.DestinationGatewayName);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, name), 5001, false,
                                                name);
                errors.Add(error);
            }

            private static void CheckMessageInformationSource(PopulateCukfsrFsrMessageActivity activity,
                                                              ValidationErrorCollection errors)
            {
                if(activity.GetBinding(PopulateCukfsrFsrMessageActivity.MessageInformationSourceProperty) != null)
                    return;

                string name = activity.GetMemberName(x => x.MessageInformationSource);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, name), 5001, false,
                                                name);
                errors.Add(error);
            }

            private static void CheckMessagelogSummary(PopulateCukfsrFsrMessageActivity activity,
                                                       ValidationErrorCollection errors)
            {
                if(activity.GetBinding(PopulateCukfsrFsrMessageActivity.MessageLogBusinessObjectSummaryProperty) != null)
                    return;

                string name = activity.GetMemberName(x => x.MessageLogBusinessObjectSummary);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, name), 5001, false,
                                                name);
                errors.Add(error);
            }

            private static void CheckMessageToPopulate(PopulateCukfsrFsrMessageActivity activity,
                                                       ValidationErrorCollection errors)
            {
                if(activity.GetBinding(PopulateCukfsrFsrMessageActivity.MessageToPopulateProperty) != null)
                    return;

                string name = activity.GetMemberName(x => x.MessageToPopulate);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, name), 5001, false,
                                                name);
                errors.Add(error);
            }

            #endregion
        }

        #endregion

        #endregion
    }
}
