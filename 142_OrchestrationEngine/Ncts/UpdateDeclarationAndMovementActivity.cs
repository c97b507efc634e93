#region

using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Translators;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    [ActivityValidator(typeof (UpdateDeclarationAndMovementActivityValidator))]
    public class UpdateDeclarationAndMovementActivity : Activity
    {
        [NonSerialized] private static readonly ILoggingService Logger =
            new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty NctsMovementSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<UpdateDeclarationAndMovementActivity>(x => x.NctsMovementSummary),
                typeof (BusinessObjectSummary), typeof (UpdateDeclarationAndMovementActivity));

        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<UpdateDeclarationAndMovementActivity>(x => x.GatewayName),
                typeof (string), typeof (UpdateDeclarationAndMovementActivity));

        public static readonly DependencyProperty SourceMessageProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<UpdateDeclarationAndMovementActivity>(x => x.SourceMessage),
                typeof (IEdiMessage), typeof (UpdateDeclarationAndMovementActivity));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private BusinessObjectSummary bbp;

        public UpdateDeclarationAndMovementActivity()
        {
            InitializeComponent();
        }


        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary NctsMovementSummary
        {
            get { return ((BusinessObjectSummary) (GetValue(NctsMovementSummaryProperty))); }
            set { SetValue(NctsMovementSummaryProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string GatewayName
        {
            get { return ((string) (GetValue(GatewayNameProperty))); }
            set { SetValue(GatewayNameProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage SourceMessage
        {
            get { return ((IEdiMessage) (GetValue(SourceMessageProperty))); }
            set { SetValue(SourceMessageProperty, value); }
        }

        public BusinessObjectSummary NctsDeclarationBusinessObjectSummary
        {
            get { return bbp; }
            private set { bbp = value; }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(NctsMovementSummary, "NctsMovementSummary");
            Guard.Check.PropertyNotNull(GatewayName, "GatewayName");
            Guard.Check.CorrectMessageType<Cusdec043Message>(SourceMessage);

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            var nctsMovement = NctsMovementSummary.GetBusinessObject(persistenceManager) as NctsMovement;

            if (BusinessObjectFunctions.IsBusinessObjectNull(nctsMovement))
                throw new InvalidOperationException("No movement to process");

            Logger.Debug(x => x.Message("Movement found with MRN: [{0}]", nctsMovement.MovementReference));

            var nctsDeclaration = nctsMovement.NctsDeclarations
                .Where(declaration => !declaration.IsDeleted).DefaultIfEmpty(null).FirstOrDefault();

            if (nctsDeclaration == null)
            {
                Logger.Debug(x => x.Message(
                    "No declaration could be found, creating a new one on movement: [{0}]",
                    nctsMovement.MovementReference));

                nctsDeclaration = NctsDeclaration.CreateShellDeclaration(nctsMovement);

                var messageFacadeFactory = new MessageFacadeFactory();

                // translate the NCTS message and update the declaration
                var messageTranslator = messageFacadeFactory.Get(SourceMessage);

                Logger.Debug("Now translate the NCTS message so we can update the movement and declaration");
                messageTranslator.Translate(GatewayName, nctsDeclaration);
            }

            if (persistenceManager.HasChanges())
                SaveChanges(persistenceManager);

            Logger.Debug(x => x.Message("Creating a business object summary for declaration id: {0}",
                nctsDeclaration.NctsDeclarationID));
            NctsDeclarationBusinessObjectSummary = BusinessObjectSummary.Create(nctsDeclaration);

            return ActivityExecutionStatus.Closed;
        }

        private void SaveChanges(PersistenceManager manager)
        {
            // retry saving changes a few times if we hit a deadlock
            var attempt = 0;
            while (attempt < 4) // retry 3 times
            {
                try
                {
                    // hit the data server and save the changes
                    Logger.Debug("Saving changes");
                    manager.SaveChanges();
                    break;
                }
                catch (Exception e)
                {
                    var retry = e.Message.Contains("deadlock") && attempt < 3;

                    if (retry)
                    {
                        attempt++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", attempt);
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", e);
                        throw;
                    }
                }
            }
        }

        #region Component Designer generated code

        [System.CodeDom.Compiler.GeneratedCode("", "")]
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "UpdateDeclarationAndMovementActivity";
        }

        private class UpdateDeclarationAndMovementActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateDeclarationAndMovementActivity;

                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                            typeof (UpdateDeclarationAndMovementActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckNctsMovementSummary(activity, errors);
                    CheckGatewayNameSummary(activity, errors);
                    CheckSourceMessageSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckNctsMovementSummary(UpdateDeclarationAndMovementActivity activity,
                ValidationErrorCollection errors)
            {
                if ((activity.NctsMovementSummary == null) &&
                    (activity.GetBinding(NctsMovementSummaryProperty) == null))
                {
                    string propertyName = activity.GetMemberName(x => x.NctsMovementSummary);
                    var validationError = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false,
                        propertyName);

                    errors.Add(validationError);
                }
            }

            private static void CheckGatewayNameSummary(UpdateDeclarationAndMovementActivity activity,
                ValidationErrorCollection errors)
            {
                if ((activity.GatewayName == null) &&
                    (activity.GetBinding(GatewayNameProperty) == null))
                {
                    string propertyName = activity.GetMemberName(x => x.GatewayName);
                    var validationError = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false,
                        propertyName);

                    errors.Add(validationError);
                }
            }

            private static void CheckSourceMessageSummary(UpdateDeclarationAndMovementActivity activity,
                ValidationErrorCollection errors)
            {
                if ((activity.SourceMessage == null) &&
                    (activity.GetBinding(SourceMessageProperty) == null))
                {
                    string propertyName = activity.GetMemberName(x => x.SourceMessage);
                    var validationError = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false,
                        propertyName);

                    errors.Add(validationError);
                }
            }
        }

        #endregion
    }
}
