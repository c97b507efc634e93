/*
 * Decides during a workflow run whether a declaration-arrived notification should go ahead, based
 * on the report type. Execute reads ReportType, sets ShouldPublish to true only when that type is
 * in m_ReportTypeEnumsOfInterest, logs the outcome and closes at once. Both values are dependency
 * properties, so the enclosing workflow binds ReportType in and reads ShouldPublish afterwards. A
 * nested validator runs when the workflow is validated and, for an activity placed inside a
 * parent, requires ReportType to be bound.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(ShouldPublishDeclarationArrivedNotificationEventActivityValidator))]
    public class ShouldPublishDeclarationArrivedNotificationEventActivity : Activity
    {
        /// <summary>
        /// Logger
        /// </summary>
        [field: NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The registered name comes from the ReportType lambda rather than a literal string, so it
        /// follows the property's name.
        /// </summary>
        public static readonly DependencyProperty ReportTypeProperty = DependencyProperty.Register(Utilities.GetMemberName((ShouldPublishDeclarationArrivedNotificationEventActivity x) => x.ReportType), typeof(ReportTypeEnum), typeof(ShouldPublishDeclarationArrivedNotificationEventActivity));


        //===============================Properties========================================================
        public ReportTypeEnum ReportType
        {
            get
            {
                return ((ReportTypeEnum)(base.GetValue(ReportTypeProperty)));
            }
            set
            {
                base.SetValue(ReportTypeProperty, value);
            }
        }


        /// <summary>
        /// Output Decider
        /// </summary>
        public static readonly DependencyProperty ShouldPublishProperty = DependencyProperty.Register(Utilities.GetMemberName((ShouldPublishDeclarationArrivedNotificationEventActivity x) => x.ShouldPublish), typeof(bool), typeof(ShouldPublishDeclarationArrivedNotificationEventActivity));
        public bool ShouldPublish
        {
            get
            {
                return ((bool)(base.GetValue(ShouldPublishProperty)));
            }
            set
            {
                base.SetValue(ShouldPublishProperty, value);
            }
        }

        /// <summary>
        /// Lookup set for Execute: adding an enum member here is enough to make that report type
        /// publish, and any type not listed yields false.
        /// </summary>
        private readonly ReportTypeEnum[] m_ReportTypeEnumsOfInterest = new[]
        {
            // another version's arrival report types (GiCita, GeCita, GeNcts, GeGhm, GiGhn, GeDs1, GeAfs, GeAfr, GeAfg, GeNcprod):
            // this version's CHIEF report that says the goods have arrived is DTI-S5 (062's ActionMovementReport: CommentArrived)
            ReportTypeEnum.DtiS5,
        };

        public ShouldPublishDeclarationArrivedNotificationEventActivity()
        {
            // Sets the activity's Name before any property values are assigned.
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Logger.Debug(x => x.Message("About to execute workflow activity for Report type {0}", this.ReportType));

            // Recomputed on every execution, overwriting any earlier ShouldPublish value; for
            // example ReportType DtiS5 gives true, and any other member gives false.
            ShouldPublish = m_ReportTypeEnumsOfInterest.Contains(ReportType);

            // The caption text is used only by the debug log below; it does not affect
            // ShouldPublish.
            var caption = string.Format(ShouldPublish ? string.Format("Report type is {0} setting ShouldPublish to true which will now continue and eventually publish DeclarationArrivedNotificationEvent", ReportType) : string.Format("Report type is {0} setting ShouldPublish to false so we should not publish DeclarationArrivedNotificationEvent", this.ReportType));

            Logger.Debug(x => x.Message("Evaluated current Report Type: {0}", caption));

            // Completes synchronously, so ShouldPublish is already set when the workflow moves to
            // the next activity.
            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode, GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "ShouldPublishDeclarationArrivedNotificationEventActivity";
        }

        #region Nested type: ShouldPublishDeclarationArrivedNotificationEventActivityValidator

        /// <summary>
        /// Attached through the ActivityValidator attribute on the class, so the workflow runtime
        /// calls it at validation time rather than during execution.
        /// </summary>
        class ShouldPublishDeclarationArrivedNotificationEventActivityValidator : System.Workflow.ComponentModel.Compiler.ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as ShouldPublishDeclarationArrivedNotificationEventActivity;
                // Any other object passed in is a wiring error, reported by exception rather than
                // as a validation error.
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(ShouldPublishDeclarationArrivedNotificationEventActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                // An activity with no parent is not inside a workflow yet, so the binding check is
                // skipped.
                if (activity.Parent != null)
                {
                    CheckReportType(activity, errors);
                }
                return errors;
            }

            private static void CheckReportType(ShouldPublishDeclarationArrivedNotificationEventActivity activity, ValidationErrorCollection errors)
            {

                // Only a binding satisfies this check; a ReportType assigned a plain value but not
                // bound still produces the error.
                if (activity.GetBinding(ReportTypeProperty) == null)
                {
                    var fieldName = activity.GetMemberName(x => x.ReportType);
                    // The false argument makes this an error rather than a warning, attached to
                    // the ReportType property name.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, fieldName), 5001, false, fieldName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
