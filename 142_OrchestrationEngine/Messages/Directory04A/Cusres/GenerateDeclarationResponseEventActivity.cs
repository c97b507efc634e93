using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    /// <summary>
    /// Generates a valid <see cref="DeclarationEvent"/> from the incoming message.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This implementation considers a response message with a sub type of RPA or RPB as a report response,
    /// a response message with a function of 27 as an error response and all else an acceptance response.
    /// </para>
    /// </remarks>
    [ActivityValidator(typeof (GenerateDeclarationResponseEventActivity.GenerateDeclarationResponseEventActivityValidator))]
    public class GenerateDeclarationResponseEventActivity : Activity
    {
        private const string AcceptanceResponseEventName = "acceptanceResponseReceived";
        private const string ErrorResponseEventName = "errorResponseReceived";
        private const string ReportResponseEventName = "reportResponseReceived";

        /// <summary>
        /// This is required since the <see cref="ActivityValidator"/> requires a parameterless constructor
        /// </summary>
        private class GenerateDeclarationResponseEventActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates this activity
            /// </summary>
            /// <param name="manager">The manager</param>
            /// <param name="obj">The object thats required validation</param>
            /// <returns>Returns a collection of <see cref="ValidationError"/></returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GenerateDeclarationResponseEventActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                        typeof(GenerateDeclarationResponseEventActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // We need to performs these checks only at runtime, not design time
                if (activity.Parent != null)
                {
                    CheckCusresMessage(activity, errors);
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckCusresMessage(GenerateDeclarationResponseEventActivity activity, ValidationErrorCollection errors)
            {
                if (activity.CusresMessage == null && activity.GetBinding(CusresMessageProperty) == null)
                {
                    string name = activity.GetMemberName(x => x.CusresMessage);

                    var err = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);

                    errors.Add(err);
                }
            }

            private static void CheckDeclarationSummary(GenerateDeclarationResponseEventActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    string name = activity.GetMemberName(x => x.DeclarationSummary);

                    var err = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);

                    errors.Add(err);
                }
            }
        }

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets or sets the <see cref="IEdiMessage"/> that contains the CUSRES.
        /// </summary>
        public IEdiMessage CusresMessage
        {
            get { return (IEdiMessage)GetValue(CusresMessageProperty); }
            set { SetValue(CusresMessageProperty, value); }
        }

        public static readonly DependencyProperty CusresMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GenerateDeclarationResponseEventActivity>(x => x.CusresMessage), typeof(IEdiMessage), typeof(GenerateDeclarationResponseEventActivity));

        /// <summary>
        /// Gets or sets the <see cref="DeclarationSummary"/> for the declaration the CUSRES relates to.
        /// </summary>
        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        public static readonly DependencyProperty DeclarationSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GenerateDeclarationResponseEventActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(GenerateDeclarationResponseEventActivity));

        /// <summary>
        /// Gets the serialized event corresponding to the response type.
        /// </summary>
        public object EventPayload { get; private set; }

        /// <summary>
        /// Gets the name corresponding to the response type.
        /// </summary>
        public string EventName { get; private set; }

        /// <summary>
        /// Default ctor
        /// </summary>
        public GenerateDeclarationResponseEventActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates a DeclarationResponseEvent based on the response message received from an Authority.
        /// </summary>
        /// <param name="executionContext">The context</param>
        /// <returns>Returns the status of this workflow instance.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(CusresMessage, Utilities.GetMemberName<GenerateDeclarationResponseEventActivity>(x => x.CusresMessage));
            Guard.Check.PropertyNotNull(DeclarationSummary, Utilities.GetMemberName<GenerateDeclarationResponseEventActivity>(x => x.DeclarationSummary));

            var response = CusresMessage as IDeclarationResponseMessage;

            if (response == null)
                return ActivityExecutionStatus.Closed;

            var manager = new PersistenceManagerFactory().CreatePersistenceManager();

            // Get the declaration so we can attach the event.
            var declaration = DeclarationSummary.GetBusinessObject(manager) as Declaration;
            Guard.Check.ValidBusinessObject<Declaration>(declaration);

            Logger.Debug(x => x.Message("Determining event details for CUSRES received for DUCR [{0}] and Part number [{1}]", declaration.SadHeader.DeclarationUcr, !string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber)  ? declaration.SadHeader.DeclartionUcrPartNumber : string.Empty));

            // The following determines our event.
            if (new[] { "RPA", "RPB" }.Contains(CusresMessage.MessageSubType, StringComparer.InvariantCultureIgnoreCase))
            {
                CreateReportResponseEvent(declaration);
            }
            else if (response.MessageFunction.Equals("27"))
            {
                CreateErrorResponseEvent(declaration);
            }
            else // Default
            {
                CreateAcceptanceResponseEvent(declaration);
            }

            Logger.Debug(x => x.Message("EventName set to {0}", EventName));

            return ActivityExecutionStatus.Closed;
        }

        private void CreateAcceptanceResponseEvent(Declaration declaration)
        {
            Logger.Debug(x => x.Message("Creating DeclarationResponseEvent"));

            // Map the EDI to the event data
            EventName = AcceptanceResponseEventName;

            var serializer = new XmlSerialization();

            EventPayload = serializer.SerializeObjectToXml(new DeclarationResponseEvent
            {
                DeclarationId = declaration.DeclarationID,
                DeclarationUcr = declaration.SadHeader.DeclarationUcr,
                DeclarationUcrPartNumber = declaration.SadHeader.DeclartionUcrPartNumber,
                MasterUcr = declaration.SadHeader.MasterUcr
            });
        }

        private void CreateErrorResponseEvent(Declaration declaration)
        {
            Logger.Debug(x => x.Message("Creating DeclarationErrorResponseEvent"));

            // Map the EDI to the event data
            EventName = ErrorResponseEventName;

            var serializer = new XmlSerialization();

            EventPayload = serializer.SerializeObjectToXml(new DeclarationErrorResponseEvent
            {
                DeclarationId = declaration.DeclarationID,
                DeclarationUcr = declaration.SadHeader.DeclarationUcr,
                DeclarationUcrPartNumber = declaration.SadHeader.DeclartionUcrPartNumber,
                MasterUcr = declaration.SadHeader.MasterUcr
            });
        }

        private void CreateReportResponseEvent(Declaration declaration)
        {
            Logger.Debug(x => x.Message("Creating DeclarationReportResponseEvent"));

            // Map the EDI to the event data
            EventName = ReportResponseEventName;

            var serializer = new XmlSerialization();

            EventPayload = serializer.SerializeObjectToXml(new DeclarationReportResponseEvent
            {
                DeclarationId = declaration.DeclarationID, 
                DeclarationUcr = declaration.SadHeader.DeclarationUcr,
                DeclarationUcrPartNumber = declaration.SadHeader.DeclartionUcrPartNumber,
                MasterUcr = declaration.SadHeader.MasterUcr
            });
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "GenerateDeclarationResponseEventActivity";
        }
    }
}
