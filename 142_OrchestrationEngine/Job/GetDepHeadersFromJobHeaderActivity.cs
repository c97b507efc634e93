using System;
using System.CodeDom.Compiler;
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
    [ActivityValidator(typeof(GetDepHeadersFromJobHeaderActivity.GetDepHeadersFromJobHeaderActivityValidator))]
    public class GetDepHeadersFromJobHeaderActivity : Activity
    {
        [NonSerialized] private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    
        public static readonly DependencyProperty JobHeaderSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GetDepHeadersFromJobHeaderActivity>(x => x.JobHeaderSummary),
            typeof(global::CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary),
            typeof(GetDepHeadersFromJobHeaderActivity));
        public global::CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary JobHeaderSummary
        {
            get { return ((global::CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary)base.GetValue(GetDepHeadersFromJobHeaderActivity.JobHeaderSummaryProperty)); }
            set { base.SetValue(GetDepHeadersFromJobHeaderActivity.JobHeaderSummaryProperty, value); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Guid[] _DepHeaders;
    
        public global::System.Guid[] DepHeaders
        {
            get { return this._DepHeaders; }
            private set { this._DepHeaders = value; }
        }

        public GetDepHeadersFromJobHeaderActivity()
        {
            InitializeComponent();
            DepHeaders = new Guid[0];
        }

        private class GetDepHeadersFromJobHeaderActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var thisActivity = obj as GetDepHeadersFromJobHeaderActivity;

                if (thisActivity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                                                      typeof(GetDepHeadersFromJobHeaderActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (thisActivity.Parent != null)
                {
                    CheckJobHeaderSummary(thisActivity, errors);
                }
                return errors;
            }

            private static void CheckJobHeaderSummary(
                GetDepHeadersFromJobHeaderActivity activity, ValidationErrorCollection errors)
        {
            if (activity.JobHeaderSummary == null && activity.GetBinding(JobHeaderSummaryProperty) == null)
            {
                // Pull the property out so when it changes we'll get a compiler error automatically
                string memberName = activity.GetMemberName(x => x.JobHeaderSummary);
                var error = new ValidationError(
                    string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                errors.Add(error);
            }                
        }

        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(JobHeaderSummary, this.GetMemberName(x => x.JobHeaderSummary));

            try
            {
                Logger.Debug("About to create persistence manager connection");
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get job header business object");

                var jobHeader = JobHeaderSummary.GetBusinessObject(persistenceManager) as JobHeader;
                Guard.Check.ValidBusinessObject<JobHeader>(jobHeader);

                Logger.Debug("About to set dep headers");

                DepHeaders = jobHeader.Declarations.Where(declaration => !declaration.IsDeleted)
                                             .SelectMany(declaration => declaration.DepHeaders,
                                                         (declaration, depHeader) => new { declaration, depHeader })
                                             .Where(d => !d.depHeader.IsDeleted)
                                             .Select(d => d.depHeader.DepHeaderID)
                                             .ToArray();
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        #region InitializeComponent Method
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetDepHeadersFromJobHeaderActivity";
        }
        #endregion
    }
}
