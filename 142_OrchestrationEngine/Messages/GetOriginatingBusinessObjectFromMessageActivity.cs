#region

using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Linq;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Common.BusinessObjectTypeMapping;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    [ActivityValidator(typeof(GetOriginatingBusinessObjectFromMessageActivity.GetOriginatingBusinessObjectFromMessageActivityValidator))]
    public class GetOriginatingBusinessObjectFromMessageActivity : Activity
    {
        [NonSerialized] private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GetOriginatingBusinessObjectFromMessageActivity>(x => x.Message),
                                        typeof (IEdiMessage), typeof (GetOriginatingBusinessObjectFromMessageActivity));

        public IEdiMessage Message
        {
            get { return (IEdiMessage) GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }


        private BusinessObjectSummary originalBusinessObjectSummary;
        private bool originalBusinessObjectFound;
        private bool notDevforceBusinessObject;

        public BusinessObjectSummary OriginalBusinessObjectSummary
        {
            get { return originalBusinessObjectSummary; }
            private set { originalBusinessObjectSummary = value; }
        }

        public bool OriginalBusinessObjectFound
        {
            get { return originalBusinessObjectFound; }
            private set { originalBusinessObjectFound = value; }
        }

        public bool NotDevforceBusinessObject
        {
            get { return notDevforceBusinessObject; }
            private set { notDevforceBusinessObject = value; }
        }




        public GetOriginatingBusinessObjectFromMessageActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(Message, this.GetMemberName(x => x.Message));

            PersistenceManager mgr = new PersistenceManagerFactory().CreatePersistenceManager();
            if (!RegexLibrary.TestValid("^CYRETIX[0-9]{9}$", Message.OriginalMessageIdentifier))
            {
                // do nothing as this is a message generated from another origin
                // that isn't SEQuoIA
                return ActivityExecutionStatus.Closed;
            }


            // query the message log for the profile...
            MessageLog originalMessageLog = null;
            int queryMessageLogCounter = 0;
            while (true)
            {

                try
                {
                    Logger.Info(x => x.Message("Querying Message Log for original message id {0}", Message.OriginalMessageIdentifier));

                    originalMessageLog =
                    mgr.GetEntity<MessageLog>(RdbQueryLibrary.GetOriginalMessageLog(Message.OriginalMessageIdentifier));

                    break;
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("deadlock") && queryMessageLogCounter < 4)
                    {
                        queryMessageLogCounter++;
                        Logger.Warn(x => x.Message("Retrying query after deadlock encountered. Attempt: {0}", queryMessageLogCounter));
                        new ThreadWrapper().Sleep(500);

                    }
                    else
                    {
                        Logger.Error(x => x.Message("Exception occured while querying").Exception(ex));
                        throw;
                    }

                }
            }
            

            if (BusinessObjectFunctions.IsBusinessObjectNull(originalMessageLog))
            {
                return ActivityExecutionStatus.Closed;
            }

            // if the EntityType is null the original logged message resulted in an error and no
            // BusinessObject is associated with it
            Logger.Debug(x => x.Message("EntityType in original MessageLog is [{0}]", originalMessageLog.EntityType));
            if (originalMessageLog.EntityType == null)
            {
                return ActivityExecutionStatus.Closed;
            }

            // indicate we are not using a DevForce BusinessObject
            if (originalMessageLog.EntityId == null || Equals(originalMessageLog.EntityId, Guid.Empty))
            {
                NotDevforceBusinessObject = !String.IsNullOrEmpty(originalMessageLog.EntityType);
                Logger.Debug(x => x.Message("Indicating original message EntityType is not a DevForce Business Object [{0}]", NotDevforceBusinessObject));
                return ActivityExecutionStatus.Closed;
            }

            Logger.Debug(x => x.Message("Resolving IBusinessObjectTypeNameFactory"));
            var workflowBusinessObjectTypeFactory =
                executionContext.GetService<IBusinessObjectTypeNameFactory>();

            string entityType = workflowBusinessObjectTypeFactory.GetBusinessObjectTypeName(originalMessageLog.EntityType);

            // create the BusinessObjectSummary
            try
            {
                Logger.Debug(x => x.Message("Creating BusinessObjectSummary for EntityType [{0}] with ID [{1}]", entityType, originalMessageLog.EntityId.ToString()));
                OriginalBusinessObjectSummary =
                    BusinessObjectSummary.Create((Guid) originalMessageLog.EntityId, Type.GetType(entityType));
                OriginalBusinessObjectFound = true;
            }
            catch (ArgumentException)
            {
                // we were unable to create a BusinessObjectSummary for the original BusinessObject as chances are
                // it is no longer in the database, we will return false and let the orchestartion decide what
                // to do with the message if it fails, we will not log this as an error which would trigger exception
                // processing logic that cannot handle cases where a BusinessObject can no longer be found
                Logger.Trace(x => x.Message("Cannot create BusinessObjectSummary for Type [{0}]", entityType));
                OriginalBusinessObjectFound = false;
            }
            

            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetOriginatingBusinessObjectFromMessageActivity";
        }

        private class GetOriginatingBusinessObjectFromMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetOriginatingBusinessObjectFromMessageActivity activity = obj as GetOriginatingBusinessObjectFromMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (GetOriginatingBusinessObjectFromMessageActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckMessage(activity, errors);
                }
                return errors;
            }

            private static void CheckMessage(GetOriginatingBusinessObjectFromMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.Message == null && activity.GetBinding(MessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.Message);
                    var validationError = new ValidationError(
                        String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false,
                        propertyName);
                    errors.Add(validationError);
                }
            }
        }
    }
}
