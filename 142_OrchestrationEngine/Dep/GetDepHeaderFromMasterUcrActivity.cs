using System;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    [ActivityValidatorAttribute(typeof(GetDepHeaderFromMasterUcrActivity.GetDepHeaderFromMasterUcrActivityValidator))]
    public class GetDepHeaderFromMasterUcrActivity : Activity
    {          
        
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty GatewayProperty = DependencyProperty.Register(Utilities.GetMemberName<GetDepHeaderFromMasterUcrActivity>(x => x.Gateway), typeof(string), typeof(GetDepHeaderFromMasterUcrActivity));

        public string Gateway
        {
            get { return ((string)(base.GetValue(GatewayProperty))); }
            set { base.SetValue(GatewayProperty, value); }
        }

        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register(Utilities.GetMemberName<GetDepHeaderFromMasterUcrActivity>(x => x.Message), typeof(IEdiMessage), typeof(GetDepHeaderFromMasterUcrActivity));

        public IEdiMessage Message
        {
            get { return ((IEdiMessage)(base.GetValue(MessageProperty))); }
            set { base.SetValue(MessageProperty, value); }
        }

        private BusinessObjectSummary _depHeaderSummary;

        public BusinessObjectSummary DepHeaderSummary
        {
            get { return _depHeaderSummary; }
            private set { _depHeaderSummary = value; }
        }

        public GetDepHeaderFromMasterUcrActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(Gateway, "Gateway");
            Check.PropertyNotNull(Message, "Message");
            Check.CorrectMessageType<UkcinvEmrMessage>(Message);
            try
            {
                var depLocation = Message.RecipientAddress.Substring(Message.RecipientAddress.Length - 6);
                var masterUCR = ((UkcinvEmrMessage)Message).RffMasterUcr.Ucr;

                var query = OfflineEntryQueries.GetOfflineEntryFromMasterUcr(masterUCR);
                Logger.Debug("About to create persistence manager connection");
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                var offlineEntry = persistenceManager.GetEntities<OfflineEntry>(query);
                if (offlineEntry.Count == 0)
                    return ActivityExecutionStatus.Closed;
                if (offlineEntry.Count > 1) throw new InvalidOperationException("Too many entries found");
           
                var temp = offlineEntry[0];

                Logger.Debug("About to set dep header from linq");

                DepHeader depHeader = temp.Declaration.DepHeaders.Where(
                  header => ((DepHeaderDataRow) header).Badge.Role == depLocation.Substring(3, 3) &&
                            ((DepHeaderDataRow) header).Badge.UnLocation.ChiefCode == depLocation.Substring(0, 3))
                                                             .FirstOrDefault();
                Logger.Debug("About to create dep header summary");
                if (!depHeader.IsBusinessObjectNull())
                    DepHeaderSummary = BusinessObjectSummary.Create(depHeader);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetDepHeaderFromMasterUcrActivity";
        }

        //A custom ActivityValidator to check/enforce business rules around allowed
        //values for this activity's properties.  Using a validator in this manner
        //allows the Workflow Designer to get real-time design surface validation
        private class GetDepHeaderFromMasterUcrActivityValidator : ActivityValidator
        {
            //Returns the validation errors for this Activity.  Binding of properties
            //cannot be resolved here, so if the property is not bound (that is, the backing
            //binding object is null), then we enforce that the property is not null.
            //If it is bound, the check is deferred until run-time.
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetDepHeaderFromMasterUcrActivity activity = obj as GetDepHeaderFromMasterUcrActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetDepHeaderFromMasterUcrActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckMessage(activity, errors);
                    CheckGateway(activity, errors);
                }
                return errors;
            }

            private static void CheckMessage(GetDepHeaderFromMasterUcrActivity activity, ValidationErrorCollection errors)
            {
                if (activity.Message == null && activity.GetBinding(MessageProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.Message);
                    ValidationError error = new ValidationError(
                      String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                      (int)ValidationErrorCode.PropertyMustBeBoundOrNotNull, false, memberName);
                    errors.Add(error);
                }
            }

            private static void CheckGateway(GetDepHeaderFromMasterUcrActivity activity, ValidationErrorCollection errors)
            {
                if (string.IsNullOrEmpty(activity.Gateway) && activity.GetBinding(GatewayProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.Gateway);
                    ValidationError error = new ValidationError(
                      String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNone, memberName),
                      (int)ValidationErrorCode.PropertyMustBeBoundOrNotNull, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
}
