using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    [ActivityValidator(typeof(CheckDepAmendmentsRequiredActivity.CheckDepAmendmentsRequiredActivityValidator))]
    public class CheckDepAmendmentsRequiredActivity : System.Workflow.ComponentModel.Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public readonly static DependencyProperty JobHeaderSummaryProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<CheckDepAmendmentsRequiredActivity>(x => x.JobHeaderSummary), typeof(BusinessObjectSummary), typeof(CheckDepAmendmentsRequiredActivity));

        public BusinessObjectSummary JobHeaderSummary
        {
            get
            {
                return ((BusinessObjectSummary)(base.GetValue(CheckDepAmendmentsRequiredActivity.JobHeaderSummaryProperty)));
            }
            set
            {
                base.SetValue(CheckDepAmendmentsRequiredActivity.JobHeaderSummaryProperty, value);
            }
        }

        public bool DepsRequireAmendments { get; private set; }

        private readonly IList<BusinessObjectSummary> m_DepHeaders = new List<BusinessObjectSummary>();
        public ReadOnlyCollection<BusinessObjectSummary> DepHeaderSummaries { get { return new ReadOnlyCollection<BusinessObjectSummary>(m_DepHeaders); } }

        public CheckDepAmendmentsRequiredActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(JobHeaderSummary, this.GetMemberName(x => x.JobHeaderSummary));
            try
            {
                Logger.Debug("About to create persistence manager connection");
                var pm = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.Debug("About to  get job header business object");
                var jobHeaderSummaryObject = JobHeaderSummary.GetBusinessObject(pm) as JobHeader;
                Guard.Check.ValidBusinessObject<JobHeader>(jobHeaderSummaryObject);
                Logger.Debug("About to add dep header in business object list");
                DepsRequireAmendments = jobHeaderSummaryObject.IsPendingDepAmendment;
                var depHeaders = (from declaration in jobHeaderSummaryObject.Declarations where (!declaration.IsDeleted) from depHeader in declaration.DepHeaders select new { declaration, depHeader }).Where(d => !d.depHeader.IsDeleted).Select(d => d.depHeader);
                foreach (var depHeader in depHeaders)
                {
                    m_DepHeaders.Add(BusinessObjectSummary.Create(depHeader));
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "CheckDepAmendmentsRequiredActivity";
        }

        private class CheckDepAmendmentsRequiredActivityValidator : ActivityValidator
        {

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CheckDepAmendmentsRequiredActivity activity = obj as CheckDepAmendmentsRequiredActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CheckDepAmendmentsRequiredActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckJobHeaderSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckJobHeaderSummary(CheckDepAmendmentsRequiredActivity activity, ValidationErrorCollection errors)
            {
                if (activity.JobHeaderSummary == null && activity.GetBinding(CheckDepAmendmentsRequiredActivity.JobHeaderSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.JobHeaderSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
}
