using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Mapping;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof (GenerateDeclarationClearanceNotificationInternalPayloadActivity.GenerateDeclarationClearanceNotificationInternalPayloadActivityValidator))]
    public class GenerateDeclarationClearanceNotificationInternalPayloadActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ccm;

        public static DependencyProperty DeclarationIdProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<GenerateDeclarationClearanceNotificationInternalPayloadActivity>(x => x.DeclarationId),
                typeof (Guid),
                typeof (GenerateDeclarationClearanceNotificationInternalPayloadActivity));

        public Guid DeclarationId
        {
            get { return (Guid) ((object) base.GetValue(DeclarationIdProperty)); }
            set { base.SetValue(DeclarationIdProperty, value); }
        }

        public string Payload
        {
            get { return ccm; }
            set { ccm = value; }
        }

        public GenerateDeclarationClearanceNotificationInternalPayloadActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(DeclarationId, this.GetMemberName(x => x.DeclarationId));

            var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
            var servicesFactory = executionContext.GetService<IServiceClientFactory>();
            IDeclarationServiceClient declarationServiceClient;

            declarationServiceClient = servicesFactory.GetServiceClient<IDeclarationServiceClient>();

            Logger.Debug(
                x =>
                    x.Message("Invoking Declaration Service to GetGBDeclarationById for Declaration with ID: [{0}]",
                        DeclarationId));
            var gbDeclaration =
                declarationServiceClient.GetGbDeclarationById(
                    domainEntitiesProvider.MakeEntityIdentifier<Sequoia.Common.Domain.Entities.Declaration.IGbDeclaration>
                        (DeclarationId));

            if (gbDeclaration == null)
            {
                Logger.Error(
                    x =>
                        x.Message(
                            "Unable to proceed with create DeclarationClearanceNotificationEvent Payload. Declaration with ID: [{0}] could not be found.",
                            DeclarationId));
                return ActivityExecutionStatus.Closed;
            }

            Logger.Debug(
                x =>
                    x.Message("Invoking DeclarationClearanceNotificationPayloadGenerator to get event payload for Declaration with ID: [{0}]",
                              DeclarationId));

            var payloadGenerator = new DeclarationClearanceNotificationPayloadGenerator(servicesFactory,
                domainEntitiesProvider);

            var clearanceNotificationEventPayload =
                payloadGenerator.GetClearanceNotificationEventPayload
                    (gbDeclaration);

            var xmlSerialization = new XmlSerialization();

            Logger.Debug(
                x =>
                    x.Message(
                        "Serialising DeclarationClearanceNotificationPayload to XML"));
            Payload = xmlSerialization.SerializeObjectToXml(clearanceNotificationEventPayload);

            return ActivityExecutionStatus.Closed;
        }

        #region WF Designer generated code

        [DebuggerNonUserCode()]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GenerateDeclarationClearanceNotificationInternalPayloadActivity";
        }

        #endregion

        private class GenerateDeclarationClearanceNotificationInternalPayloadActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GenerateDeclarationClearanceNotificationInternalPayloadActivity activity =
                    obj as GenerateDeclarationClearanceNotificationInternalPayloadActivity;
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                            typeof (GenerateDeclarationClearanceNotificationInternalPayloadActivity)));

                ValidationErrorCollection validationErrors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckBusinessObjectSummary(activity, validationErrors);
                }

                return validationErrors;
            }

            private static
                void CheckBusinessObjectSummary(
                GenerateDeclarationClearanceNotificationInternalPayloadActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.DeclarationId == Guid.Empty && activity.GetBinding(DeclarationIdProperty) == null)
                {
                    string summaryName = activity.GetMemberName(parentActivity => parentActivity.DeclarationId);

                    ValidationError validationError =
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, summaryName),
                            5001, false, summaryName);

                    errors.Add(validationError);
                }
            }
        }
    }
}
