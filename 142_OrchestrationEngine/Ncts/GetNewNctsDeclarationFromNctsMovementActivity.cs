using System;
using System.CodeDom;
using System.ComponentModel;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    [ActivityValidator(typeof(GetNewNctsDeclarationFromNctsMovementActivity.GetNewNctsDeclarationFromNctsMovementActivityValidator))]
    public class GetNewNctsDeclarationFromNctsMovementActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public static readonly DependencyProperty NctsMovementSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetNewNctsDeclarationFromNctsMovementActivity>(x => x.NctsMovementSummary), typeof(BusinessObjectSummary), typeof(GetNewNctsDeclarationFromNctsMovementActivity));
        public BusinessObjectSummary NctsMovementSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(NctsMovementSummaryProperty);
            }
            set
            {
                SetValue(NctsMovementSummaryProperty, value);
            }
        }

        public static readonly DependencyProperty NctsDeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetNewNctsDeclarationFromNctsMovementActivity>(x => x.NctsDeclarationSummary), typeof(BusinessObjectSummary), typeof(GetNewNctsDeclarationFromNctsMovementActivity));
        public BusinessObjectSummary NctsDeclarationSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(NctsDeclarationSummaryProperty);
            }
            set
            {
                SetValue(NctsDeclarationSummaryProperty, value);
            }
        }

        private BusinessObjectSummary newDeclarationSummary;

        public BusinessObjectSummary NewDeclarationSummary
        {
            get
            {
                return newDeclarationSummary;
            }
            private set
            {
                newDeclarationSummary = value;
            }
        }

        private class GetNewNctsDeclarationFromNctsMovementActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var source = obj as GetNewNctsDeclarationFromNctsMovementActivity;
                if (source == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetNewNctsDeclarationFromNctsMovementActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (source.Parent != null)
                {
                    CheckNctsMovementSummary(source, errors);
                    CheckNctsDeclarationSummary(source, errors);
                }

                return errors;
            }
            private static void CheckNctsMovementSummary(GetNewNctsDeclarationFromNctsMovementActivity activity, ValidationErrorCollection errors)
            {
                if (activity.NctsMovementSummary == null && activity.GetBinding(NctsMovementSummaryProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.NctsMovementSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001) { PropertyName = name };
                    errors.Add(error);
                }
            }
            private static void CheckNctsDeclarationSummary(GetNewNctsDeclarationFromNctsMovementActivity activity, ValidationErrorCollection errors)
            {
                if (activity.NctsDeclarationSummary == null && activity.GetBinding(NctsDeclarationSummaryProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.NctsDeclarationSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001) { PropertyName = name };
                    errors.Add(error);
                }
            }
        }

        public GetNewNctsDeclarationFromNctsMovementActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(NctsMovementSummary, this.GetMemberName(x => x.NctsMovementSummary));
            Check.PropertyNotNull(NctsDeclarationSummary, this.GetMemberName(x => x.NctsDeclarationSummary));

            var factory = new PersistenceManagerFactory();
            var manager = factory.CreatePersistenceManager();

            var bo1 = NctsMovementSummary.GetBusinessObject(manager) as NctsMovement;
            var bo2 = NctsDeclarationSummary.GetBusinessObject(manager) as NctsDeclaration;

            Check.ValidBusinessObject(bo1);
            Check.ValidBusinessObject(bo2);

            var newDeclaration = bo1.ReplaceDeclaration(bo2);
            NewDeclarationSummary = BusinessObjectSummary.Create(newDeclaration);

            SaveChanges(manager);

            return ActivityExecutionStatus.Closed;
        }

        private void SaveChanges(PersistenceManager manager)
        {
            for (var deadlockCounter = 0; deadlockCounter < 4; )
            {
                try
                {
                    Logger.Debug("Saving changes");
                    // Exceptions will be thrown by any code here
                    manager.SaveChanges();
                    break;
                }
                catch (Exception exception)
                {
                    if (exception.Message.Contains("deadlock") && deadlockCounter < 3)
                    {
                        deadlockCounter++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", deadlockCounter);
                        // if retrying loop then puase for a time before retrying
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", exception);
                        // This is a legitimate other exception, or we've exceeded our deadlock retries
                        throw;
                    }
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetNewNctsDeclarationFromNctsMovementActivity";
        }

        #endregion

    }
}
