namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <remarks>
    /// This Activity will determine if a Declaration is either Frontier or Supplementry
    /// </remarks>
    [ActivityValidator(typeof(DetermineCfspDeclarationTypeActivityValidator))]
    public class DetermineCfspDeclarationTypeActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #region Dependency Properties

        /// <summary>GetSet:field for DeclarationSummaryProperty</summary>
        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register("DeclarationSummary", typeof(BusinessObjectSummary), typeof(DetermineCfspDeclarationTypeActivity));

        /// <summary>
        /// Gets or sets the DeclarationSummary.
        /// </summary>
        /// <value>
        /// The DeclarationSummary property which is the BusinessObjectSummary representation of the incoming Declaration business object currently being processed
        /// </value>
        public BusinessObjectSummary DeclarationSummary
        {
            get { return ((BusinessObjectSummary)(base.GetValue(DetermineCfspDeclarationTypeActivity.DeclarationSummaryProperty))); }
            set { base.SetValue(DetermineCfspDeclarationTypeActivity.DeclarationSummaryProperty, value); }
        }
        #endregion

        /// <summary>
        /// Gets a value indicating whether this instance is frontier declaration.
        /// </summary>
        public bool IsFrontierDeclaration { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this declaration is supplementary.
        /// </summary>
        public bool IsSupplementaryDeclaration { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DetermineCfspDeclarationTypeActivity"/> class.
        /// </summary>
        public DetermineCfspDeclarationTypeActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Executes the DetermineCfspDeclarationTypeActivity's behavior.
        /// </summary>
        /// <param name="executionContext">Execution Context.</param>
        /// <returns>Closed.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(this.DeclarationSummary, Utilities.GetMemberName<DetermineCfspDeclarationTypeActivity>(x => x.DeclarationSummary));

            var pm = new PersistenceManagerFactory().CreatePersistenceManager();

            var declaration = this.DeclarationSummary.GetBusinessObject(pm) as Declaration;
            Guard.Check.ValidBusinessObject<Declaration>(declaration);

            var customsProcedureCode = pm.GetEntity<Cpc>(new RdbQuery(typeof(Cpc), CpcDataRow.CodeEntityColumn, EntityQueryOp.EQ, declaration.SadHeader.DeclarationItems[0].CustomsProcedureCode));

            if (declaration.DeclarationType == DeclarationTypeDataRow.SFD(pm) || customsProcedureCode.IsSdiRequired)
            {
                Logger.DebugFormat("Declaration is Frontier (Type is [{0}]) ", declaration.DeclarationType.Code);
                IsFrontierDeclaration = true;
            }
            else
            {
                IsSupplementaryDeclaration = declaration.DeclarationType == DeclarationTypeDataRow.ISD(pm) || declaration.DeclarationType == DeclarationTypeDataRow.ISW(pm);
                Logger.DebugFormat("Declaration IsSupplementaryDeclaration = [{0}], type is [{1}] ", IsSupplementaryDeclaration, declaration.DeclarationType.Code);
            }

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "DetermineCfspDeclarationTypeActivity";
        }

        #region Activity Validation

        /// <summary>
        /// Validates the DetermineCfspDeclarationTypeActivity.
        /// </summary>
        /// <remarks>
        /// Validates the DetermineCfspDeclarationTypeActivity DeclarationSummary property.
        /// </remarks>
        private class DetermineCfspDeclarationTypeActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the DetermineCfspDeclarationTypeActivity properties.
            /// </summary>
            /// <param name="manager">The validation Manager.</param>
            /// <param name="obj">The DetermineCfspDeclarationTypeActivity instance to validate.</param>
            /// <returns>The Validation errors, if any.</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DetermineCfspDeclarationTypeActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DetermineCfspDeclarationTypeActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationSummary(DetermineCfspDeclarationTypeActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.DeclarationSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
