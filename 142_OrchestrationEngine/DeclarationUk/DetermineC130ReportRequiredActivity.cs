using System;
using System.Diagnostics;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
using CYRETIX.Sequoia.OrchestrationEngine.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    /// <summary>
    /// Activity which determines if a C130 Reference Report needs to be printed
    /// </summary>
    [ActivityValidator(typeof(DetermineC130ReportRequiredActivityValidator))]
    public class DetermineC130ReportRequiredActivity :
        Activity
    {
        /// <summary>
        /// Logger
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty ReceivedCusresMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<DetermineC130ReportRequiredActivity>(x => x.ReceivedCusresMessage), typeof(IEdiMessage), typeof(DetermineC130ReportRequiredActivity));
        public IEdiMessage ReceivedCusresMessage
        {
            get { return (IEdiMessage)GetValue(ReceivedCusresMessageProperty); }
            set { SetValue(ReceivedCusresMessageProperty, value); }
        }

        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<DetermineC130ReportRequiredActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(DetermineC130ReportRequiredActivity));
        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        bool printC130;
        public bool PrintC130
        {
            get { return printC130; }
            private set { printC130 = value; }
        }

        public DetermineC130ReportRequiredActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(ReceivedCusresMessage, this.GetMemberName(x => x.ReceivedCusresMessage));
            Guard.Check.PropertyNotNull(DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));
            
            this.PrintC130 = false;


            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var declaration = DeclarationSummary.GetBusinessObject(persistenceManager) as Declaration;
            Guard.Check.ValidBusinessObject<Declaration>(declaration);


            if (declaration.DeclarationType.IsExport)
            {
                Logger.Debug("Export Declaration - C130 not required");
            }
            else if (!(declaration.AgentInventory.IsBusinessObjectNull() && !declaration.SadHeader.IsBusinessObjectNull()) || !String.IsNullOrEmpty(declaration.SadHeader.MasterUcr))
            {
                Logger.Debug("Declaration is inventory linked or is not a customs declaration - C130 not required");
            }
            else
            {
                var cusresResponse = ReceivedCusresMessage as CusresMessage;

                if (cusresResponse == null)
                {
                    Logger.Debug("Message is not a CUSRES message - C130 not required");
                }
                else if (cusresResponse.BgmBeginningOfMessage.MessageCode != "IFD" && cusresResponse.BgmBeginningOfMessage.MessageCode != "IFW")
                {
                    Logger.Debug("Message is not IFD or IFW - C130 not required");
                }
                else
                {
                    Logger.Debug("Declaration is non-inventory linked and CUSRES indicates IFD or IFW entry. C130 can be printed");
                    PrintC130 = true;
                }
            }

            return ActivityExecutionStatus.Closed;
        }


        class DetermineC130ReportRequiredActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the properties
            /// </summary>
            /// <param name="manager">The manager.</param>
            /// <param name="obj">The obj.</param>
            /// <returns></returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var dataActivity = obj as DetermineC130ReportRequiredActivity;
                if (dataActivity == null)
                    throw new InvalidOperationException(String.Format(Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DetermineC130ReportRequiredActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (dataActivity.Parent != null)
                {
                    CheckReceivedCusresMessage(dataActivity, errors);
                    CheckDeclarationSummary(dataActivity, errors);
                }

                return errors;
            }

            static void CheckReceivedCusresMessage(DetermineC130ReportRequiredActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ReceivedCusresMessage == null
                   && activity.GetBinding(DetermineC130ReportRequiredActivity.ReceivedCusresMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.ReceivedCusresMessage);
                    var error = new ValidationError(String.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            static void CheckDeclarationSummary(DetermineC130ReportRequiredActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null
                   && activity.GetBinding(DetermineC130ReportRequiredActivity.DeclarationSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.DeclarationSummary);
                    var error = new ValidationError(String.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent()
        {
            this.Name = "DetermineC130ReportRequiredActivity";
        }
    }
}
