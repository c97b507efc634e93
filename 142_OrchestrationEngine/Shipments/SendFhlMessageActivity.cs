namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.Runtime;

    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Communications;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages.CargoImp.Fhl;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ReferenceDataService;

    using Microsoft.Practices.Unity;

    [ActivityValidator(typeof(SendFhlMessageActivity.SendFhlMessageActivityValidator))]
    public class SendFhlMessageActivity : Activity
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty ShipmentSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SendFhlMessageActivity>(x => x.ShipmentSummary), typeof(BusinessObjectSummary), typeof(SendFhlMessageActivity));

        public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<SendFhlMessageActivity>(x => x.UserId), typeof(Guid), typeof(SendFhlMessageActivity));

        public BusinessObjectSummary ShipmentSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(ShipmentSummaryProperty);
            }
            set
            {
                SetValue(ShipmentSummaryProperty, value);
            }
        }

        public Guid UserId
        {
            get
            {
                return (Guid)GetValue(UserIdProperty);
            }
            set
            {
                SetValue(UserIdProperty, value);
            }
        }

        private const int SentFhlStatus = 0;
        private const int SentAndAcknowledgedFhlStatus = 1;
        private const int NotSentFhlStatus = 4;

        public SendFhlMessageActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(ShipmentSummary, this.GetMemberName(x => x.ShipmentSummary));
            Check.PropertyNotEmptyGuid(UserId, this.GetMemberName(x => x.UserId));

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var shipmentFinalisationQuery = ShipmentQueries.GetShipmentFinalisationEntities(ShipmentSummary.Id);
            
            Logger.DebugFormat("Querying for Shipment [{0}] and related entities", ShipmentSummary.Id);
            var shipment = persistenceManager.GetEntity<Shipment>(shipmentFinalisationQuery);

            if(shipment.FhlStatus == SentFhlStatus || shipment.FhlStatus == SentAndAcknowledgedFhlStatus)
            {
                Logger.DebugFormat("Not sending CIMFHL message as shipment FhlStatus is [{0}]", shipment.FhlStatus);
                return ActivityExecutionStatus.Closed;
            }

            var localValidationResults = shipment.ValidateCanSendFhlMessage().ToList();
            var serviceFactory = executionContext.GetService<IServiceClientFactory>();
            var client = serviceFactory.GetServiceClient<IReferenceDataServiceClient>();
            
            var airCarrier = client.GetAirCarrier(shipment.AirCarrier.Code);

            if (airCarrier.SendFhl && string.IsNullOrEmpty(airCarrier.FhlPimaAddress))
            {
                localValidationResults.Add(new FailedValidationResult
                {
                    ErrorType = FailedValidationType.Error,
                    ErrorMessage = "Missing Air Carrier PIMA address for FHL messages"
                });
            }

            var unityContainer = executionContext.GetService<IUnityContainer>();

            if (localValidationResults.Any())
            {
                var stringBuilder = new StringBuilder();
                foreach (var validationResult in localValidationResults)
                {
                    stringBuilder.Append(validationResult.ErrorMessage);
                    stringBuilder.Append(System.Environment.NewLine);
                }
                Logger.DebugFormat("Shipment not valid for CIMFHL message for following reasons: [{0}]", stringBuilder.ToString());
                SetFhlStatusToNotSent(ShipmentSummary, unityContainer);
                return ActivityExecutionStatus.Closed;
            }

            var controller = unityContainer.Resolve<FhlMessageController>();
            controller.SendFhlMessage(ShipmentSummary, UserId, WorkflowEnvironment.WorkflowInstanceId);
            return ActivityExecutionStatus.Closed;
        }

        private void SetFhlStatusToNotSent(BusinessObjectSummary shipmentSummary, IUnityContainer unityContainer)
        {
            Logger.Debug("Creating direct data access context");
            var context = DirectDataAccess.DirectDataAccessFactory.Create();

            Logger.DebugFormat("Setting FhlStatus to 'Not Sent' for Shipment [{0}]", shipmentSummary.Id);
            context.Shipment(shipmentSummary.Id).FhlStatus(NotSentFhlStatus).FhlStatusDateTime(DateTime.Now).Update();

            Logger.Debug("Saving changes");
            context.SaveChanges();

            Logger.Debug("Invoking Publisher class to publish 'shipmentStatusUpdate' event");
            var publisher = unityContainer.Resolve<Publisher>();
            publisher.PublishToMulticast("shipmentStatusUpdate", shipmentSummary);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent() 
        {
            this.Name = "SendFhlMessageActivity";
        }

        private class SendFhlMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SendFhlMessageActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SendFhlMessageActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckShipmentSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckShipmentSummary(SendFhlMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ShipmentSummary == null && activity.GetBinding(ShipmentSummaryProperty) == null)
                {
                    var type = activity.GetMemberName(x => x.ShipmentSummary);
                    var error = new ValidationError(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, type), 5001)
                    {
                        PropertyName = type
                    };
                    errors.Add(error);
                }
            }
        }
    }
}
