using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Not realistic to expect classes to have less coupling.")]
    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "Complies with Workflow Foundation SDK requirements.")]
    [ActivityValidator(typeof(SetDepStateActivityValidator))]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "It is not realistic to expect classes to have a lower level of class coupling. Nor does reducing it make sense.")]
    [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly", Justification =
        "There is no reason to implement a serialization constructor.  The workflow runtime handles serialisation details correctly.")]
    public class SetDepStateActivity : Activity
    {
        [NonSerialized]
        // ReSharper disable InconsistentNaming
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Static constructor only initialises this string so performance cost is negligible.")]
        public static readonly DependencyProperty DepHeaderBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetDepStateActivity>(x => x.DepHeaderBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(SetDepStateActivity));

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Static constructor only initialises this string so performance cost is negligible.")]
        public static readonly DependencyProperty DepStateProperty = DependencyProperty.Register(Utilities.GetMemberName<SetDepStateActivity>(x => x.DepState), typeof(DepStateEnum), typeof(SetDepStateActivity));

        [NonSerialized]
        private static readonly Guid m_PermittedToProgressState = new Guid("8738F15B-4F12-43F2-8951-9E8400EA11FA");

        public BusinessObjectSummary DepHeaderBusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(DepHeaderBusinessObjectSummaryProperty); }
            set { SetValue(DepHeaderBusinessObjectSummaryProperty, value); }
        }

        public DepStateEnum DepState
        {
            get { return (DepStateEnum)GetValue(DepStateProperty); }
            set { SetValue(DepStateProperty, value); }
        }

        public SetDepStateActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(DepHeaderBusinessObjectSummary, "DepHeaderBusinessObjectSummary");

            if (DepState == DepStateEnum.None)
                throw new InvalidOperationException(Resources.DepStateIsNoneErrorMessage);

            Logger.Debug("About to create persistence manager connection");
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var depHeader = DepHeaderBusinessObjectSummary.GetBusinessObject(persistenceManager) as DepHeader;
            Check.ValidBusinessObject<DepHeader>(depHeader);

            ActivityExecutionStatus status;

            if (!BusinessObjectFunctions.IsBusinessObjectNull(depHeader) && depHeader.DepStateID == m_PermittedToProgressState)
            {
                Logger.Debug("Should not re-set status on [Permitted to Progress] DEP record.");
                status = ActivityExecutionStatus.Closed;
            }
            else
            {
                try
                {
                    Logger.Debug("About to create data context");
                    var dataContext = DirectDataAccessFactory.Create();

                    Logger.Debug("About to update dep header business object summary");
                    dataContext.DepHeader(DepHeaderBusinessObjectSummary.Id).DepStateID(DepState).ModifiedOn(DateTime.Now).Update();
                    dataContext.SaveChanges();
                }
                catch (Exception ex)
                {
                    Logger.Error("Unexpected error occurred {0}", ex);
                    throw;
                }

                // ReSharper disable RedundantAssignment
                status = ActivityExecutionStatus.Closed;
                // ReSharper restore RedundantAssignment
            }

            return status;
        }

        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "Complies with Workflow Foundation SDK requirements.")]
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Complies with Workflow Foundation SDK requirements.")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "SetDepStatusActivity";
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The type only checks a few things, hence the level of class coupling. It'll be inherited by the code generated by WF Foundation SDK.")]
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "Complies with Workflow Foundation SDK requirements.")]
        [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly", Justification =
            "There is no reason to implement a serialization constructor.  The workflow runtime handles serialisation details correctly.")]
        private class SetDepStateActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SetDepStateActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SetDepStateActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDepHeaderProperty(activity, errors);
                    CheckDepStateProperty(activity, errors);
                }

                return errors;
            }

            private static void CheckDepHeaderProperty(SetDepStateActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(DepHeaderBusinessObjectSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName<SetDepStateActivity, BusinessObjectSummary>(x => x.DepHeaderBusinessObjectSummary);
                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }

            private static void CheckDepStateProperty(SetDepStateActivity activity, ValidationErrorCollection errors)
            {
                var depState = activity.DepState;

                if (depState.Equals(DepStateEnum.None))
                {
                    var propertyName = activity.GetMemberName<SetDepStateActivity, DepStateEnum>(x => x.DepState);
                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeSetToANonDefaultValue, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
        }
    }
}
