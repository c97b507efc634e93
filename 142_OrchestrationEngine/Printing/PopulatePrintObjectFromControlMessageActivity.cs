namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Xml.Linq;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.Translators;

    [ActivityValidator(typeof(PopulatePrintObjectFromControlMessageActivityValidator))]
    public class PopulatePrintObjectFromControlMessageActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register ( Utilities.GetMemberName<PopulatePrintObjectFromControlMessageActivity>( activity => activity.GatewayName ), typeof ( string ), typeof ( PopulatePrintObjectFromControlMessageActivity ) );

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

        public static readonly DependencyProperty ContrlMessageProperty = DependencyProperty.Register ( Utilities.GetMemberName<PopulatePrintObjectFromControlMessageActivity>( activity => activity.ContrlMessage ), typeof ( IEdiMessage ), typeof ( PopulatePrintObjectFromControlMessageActivity ) );

        public IEdiMessage ContrlMessage
        {
            get
            {
                return (IEdiMessage)GetValue(ContrlMessageProperty);
            }
            set
            {
                SetValue(ContrlMessageProperty, value);
            }
        }

        public static readonly DependencyProperty RecipientProperty = DependencyProperty.Register ( Utilities.GetMemberName<PopulatePrintObjectFromControlMessageActivity>( activity => activity.Recipient ), typeof ( string ), typeof ( PopulatePrintObjectFromControlMessageActivity ) );

        public string Recipient
        {
            get
            {
                return (string)GetValue(RecipientProperty);
            }
            set
            {
                SetValue(RecipientProperty, value);
            }
        }

        public static readonly DependencyProperty SenderProperty = DependencyProperty.Register ( Utilities.GetMemberName<PopulatePrintObjectFromControlMessageActivity>( activity => activity.Sender ), typeof ( string ), typeof ( PopulatePrintObjectFromControlMessageActivity ) );

        public string Sender
        {
            get
            {
                return (string)GetValue(SenderProperty);
            }
            set
            {
                SetValue(SenderProperty, value);
            }
        }

        public static readonly DependencyProperty JobReferenceProperty = DependencyProperty.Register ( Utilities.GetMemberName<PopulatePrintObjectFromControlMessageActivity>( activity => activity.JobReference ), typeof ( string ), typeof ( PopulatePrintObjectFromControlMessageActivity ) );

        public string JobReference
        {
            get
            {
                return (string)GetValue(JobReferenceProperty);
            }
            set
            {
                SetValue(JobReferenceProperty, value);
            }
        }

        public static readonly DependencyProperty ConsignmentReferenceProperty = DependencyProperty.Register ( Utilities.GetMemberName<PopulatePrintObjectFromControlMessageActivity>( activity => activity.ConsignmentReference ), typeof ( string ), typeof ( PopulatePrintObjectFromControlMessageActivity ) );

        public string ConsignmentReference
        {
            get
            {
                return (string)GetValue(ConsignmentReferenceProperty);
            }
            set
            {
                SetValue(ConsignmentReferenceProperty, value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object objectToPrint;

        public object ObjectToPrint
        {
            get
            {
                return objectToPrint;
            }
            private set
            {
                objectToPrint = value;
            }
        }

        public PopulatePrintObjectFromControlMessageActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNullString(GatewayName, this.GetMemberName(x => x.GatewayName));
            Guard.Check.PropertyNotNull(ContrlMessage, this.GetMemberName(x => x.ContrlMessage));

            try
            {
                var printParams = new System.Collections.Generic.Dictionary<string, string>
                    {
                        { "recipient", Recipient },
                        { "sender", Sender },
                        { "jobReference", JobReference },
                        { "consignmentReference", ConsignmentReference }
                    };

                var document = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));

                Logger.Debug("Getting control message from message translator");
                IMessageTranslator translator = new MessageFacadeFactory().Get(ContrlMessage);
                translator.Message = ContrlMessage;

                Logger.Debug("Translating object");
                translator.Translate(GatewayName, new object[] { document, printParams });
                ObjectToPrint = document.ToString();
            }
            catch (Exception e)
            {
                Logger.Error("Unexpected error occurred {0}", e);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        #region Nested type: PopulatePrintObjectFromControlMessageActivityValidator

        class PopulatePrintObjectFromControlMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as PopulatePrintObjectFromControlMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (PopulatePrintObjectFromControlMessageActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckGatewayName(activity, errors);
                    CheckContrlMessage(activity, errors);
                }
                return errors;
            }

            static void CheckGatewayName(PopulatePrintObjectFromControlMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GatewayName == null
                    && activity.GetBinding(GatewayNameProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.GatewayName);
                    var ve = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(ve);
                }
            }

            static void CheckContrlMessage(PopulatePrintObjectFromControlMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ContrlMessage == null
                    && activity.GetBinding(ContrlMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.ContrlMessage);
                    var ve = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(ve);
                }
            }
        }
        #endregion

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "PopulatePrintObjectFromControlMessageActivity";
        }
    }
}
