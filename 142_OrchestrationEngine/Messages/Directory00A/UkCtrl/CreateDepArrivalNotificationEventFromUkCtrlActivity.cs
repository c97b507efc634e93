using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Ukctrl;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.UkCtrl
{
    [ActivityValidator(typeof(CreateDepArrivalNotificationEventFromUkCtrlActivityValidator))]
    public class CreateDepArrivalNotificationEventFromUkCtrlActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty ReceivedUkCtrlMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateDepArrivalNotificationEventFromUkCtrlActivity>(x => x.ReceivedUkCtrlMessage), typeof(IEdiMessage), typeof(CreateDepArrivalNotificationEventFromUkCtrlActivity));

        public IEdiMessage ReceivedUkCtrlMessage
        {
            get { return (IEdiMessage) GetValue(ReceivedUkCtrlMessageProperty); }
            set { SetValue(ReceivedUkCtrlMessageProperty, value); }
        }

        public static readonly DependencyProperty DepHeaderIdProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateDepArrivalNotificationEventFromUkCtrlActivity>(x => x.DepHeaderId), typeof(Guid), typeof(CreateDepArrivalNotificationEventFromUkCtrlActivity));

        public Guid DepHeaderId
        {
            get { return (Guid) GetValue(DepHeaderIdProperty); }
            set { SetValue(DepHeaderIdProperty, value); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string payLoad;

        public string PayLoad
        {
            get
            {
                return this.payLoad;
            }
            private set
            {
                this.payLoad = value;
            }
        }

        #region Validation

        private class CreateDepArrivalNotificationEventFromUkCtrlActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateDepArrivalNotificationEventFromUkCtrlActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateDepArrivalNotificationEventFromUkCtrlActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckReceivedUkCtrlMessage(activity, errors);
                }

                return errors;
            }
        }

        private static void CheckReceivedUkCtrlMessage(CreateDepArrivalNotificationEventFromUkCtrlActivity activity, ValidationErrorCollection errors)
        {
            if ((activity.ReceivedUkCtrlMessage == null) && (activity.GetBinding(ReceivedUkCtrlMessageProperty) == null))
            {
                var member = activity.GetMemberName(x => x.ReceivedUkCtrlMessage);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, member), 5001) { PropertyName = member };
                errors.Add(error);
            }
        }

        #endregion

        public CreateDepArrivalNotificationEventFromUkCtrlActivity()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent()
        {
            this.Name = "CreateDepArrivalNotificationEventFromUkCtrlActivity";
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            PayLoad = string.Empty;

            Check.PropertyNotNull(ReceivedUkCtrlMessage, this.GetMemberName(x => x.ReceivedUkCtrlMessage));
            Check.PropertyNotEmptyGuid(DepHeaderId, this.GetMemberName(x => x.DepHeaderId));

            var ukctrl = ReceivedUkCtrlMessage as UkctrlMessage;

            if (ukctrl == null)
            {
                Logger.Debug("Message is not a UKCTRL message - unable to publish message");
                return ActivityExecutionStatus.Closed;
            }

            PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var depHeader = persistenceManager.GetEntity<DepHeader>(DepHeaderQueries.GetDepHeaderFromId(DepHeaderId));

            //need to create a new DepArrivalNotificationEvent
            var depArrivalNotification = new DepArrivalNotificationEvent
            {
                DepHeaderId = DepHeaderId,
                DeclarationUcr = depHeader.DeclarationUcr,
                PartNumber = depHeader.DeclarationUcrPartNumber,
                CustomsResponseCode = string.Empty,
                ErrorMessages = ukctrl.UcrSegmentError.SelectMany(ucrSegment => ucrSegment.UcdDetails).Select(ucdSegment => ucdSegment.FreeText).Select(ftxSegment => ftxSegment.FreeText).ToList()
            };

            Logger.Debug(x => x.Message("Created DepArrivalNotificationEvent with DUCR [{0}] and Part Number [{1}]", depArrivalNotification.DeclarationUcr,
                depArrivalNotification.PartNumber ?? string.Empty));

            IXmlSerialization serializer = new XmlSerialization();
            PayLoad = serializer.SerializeObjectToXml(depArrivalNotification);

            return ActivityExecutionStatus.Closed;
        }
    }
}
