/*
 * Loads an NCTS declaration from its summary and copies the declaration's security indicator onto
 * this activity, so later workflow steps can read it. The summary arrives through a bindable
 * dependency property and is checked in Execute. It is then resolved through a newly created
 * persistence manager, cast to NctsDeclaration and checked before ExposeNctsDeclarationProperties
 * reads the header. The nested validator flags the summary at compile time when it is neither set
 * nor bound.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.SymbolStore;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;

    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;

    [Serializable]
    [ActivityValidator(typeof(SerialializableNctsDeclarationPropertiesActivityValidator))]
    public class SerializableNctsDeclarationPropertiesActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty NctsDeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SerializableNctsDeclarationPropertiesActivity>(x => x.NctsDeclarationSummary), typeof(BusinessObjectSummary), typeof(SerializableNctsDeclarationPropertiesActivity));
        public BusinessObjectSummary NctsDeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(NctsDeclarationSummaryProperty); }
            set { SetValue(NctsDeclarationSummaryProperty, value); }
        }

        /// <summary>
        /// This is a plain field rather than a dependency property, so it cannot be bound as an
        /// input. Only code inside the class can set it, and it stays false until Execute copies a
        /// value.
        /// </summary>
        private bool securityIndicator;
        public bool SecurityIndicator
        {
            get { return this.securityIndicator; }
            private set { this.securityIndicator = value; }
        }


        public SerializableNctsDeclarationPropertiesActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception from loading or checking is logged with its details and rethrown with
        /// throw. This keeps the original stack trace and faults the activity instead of closing
        /// it.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(NctsDeclarationSummary, this.GetMemberName(x => x.NctsDeclarationSummary));
           
            try
            {
                Logger.Debug("About to create persistence manager connection");
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get ncts declaration business object");
                // The as cast gives null when the summary resolves to a different business object
                // type, and the following check then receives that null.
                var nctsDeclaration = NctsDeclarationSummary.GetBusinessObject(persistenceManager) as NctsDeclaration;

                Check.ValidBusinessObject<NctsDeclaration>(nctsDeclaration);

                Logger.Debug("About to expose NctsDeclaration properties");
                ExposeNctsDeclarationProperties(nctsDeclaration);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        private void ExposeNctsDeclarationProperties(NctsDeclaration declaration)
        {
            // The header flag is nullable. A true or false value is copied, but when it has no
            // value the property is left as it was, so a run with an unset flag leaves
            // SecurityIndicator at its default false.
            if (declaration.NctsDeclarationHeader.SecurityIndicator.HasValue)
                SecurityIndicator = declaration.NctsDeclarationHeader.SecurityIndicator.Value;
        }

        private void InitializeComponent()
        {
            this.Name = "SerializableNctsDeclarationPropertiesActivity";
        }

        private class SerialializableNctsDeclarationPropertiesActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                if (!(obj is SerializableNctsDeclarationPropertiesActivity activity))
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SerializableNctsDeclarationPropertiesActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The summary check is skipped while the activity has no parent, so a root
                // activity gets only the base validation.
                if (activity.Parent != null)
                {
                    CheckNctsDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckNctsDeclarationSummary(SerializableNctsDeclarationPropertiesActivity activity, ValidationErrorCollection errors)
            {
                // Error 5001 is added only when the value and the binding are both missing. A null
                // summary with a binding passes, because the binding supplies the value when the
                // workflow runs.
                if ((activity.NctsDeclarationSummary == null) &&
                    (activity.GetBinding(SerializableNctsDeclarationPropertiesActivity.NctsDeclarationSummaryProperty) == null))
                {
                    string memberName = activity.GetMemberName(x => x.NctsDeclarationSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
}
