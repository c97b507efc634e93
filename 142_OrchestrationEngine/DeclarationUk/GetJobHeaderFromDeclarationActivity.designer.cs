using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(GetJobHeaderFromDeclarationActivity.GetJobHeaderFromDeclarationActivityValidator))]
    public class GetJobHeaderFromDeclarationActivity : Activity
    {
        #region Constructors

        public GetJobHeaderFromDeclarationActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Fields

        private CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary _jobHeaderSummary;
        private bool _jobAssociated;
        private Sequoia.DirectDataAccess.JobTypeEnum _jobType;

        #endregion

        #region Properties

        public static readonly DependencyProperty DeclarationBusinessObjectSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<GetJobHeaderFromDeclarationActivity>(x => x.DeclarationBusinessObjectSummary), typeof(CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary), typeof(GetJobHeaderFromDeclarationActivity));

        public Sequoia.BusinessObjectModel.BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get
            {
                return ((CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary)(base.GetValue(GetJobHeaderFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty)));
            }
            set
            {
                base.SetValue(GetJobHeaderFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, value);
            }
        }

        public CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary JobHeaderSummary
        {
            get
            {
                return _jobHeaderSummary;
            }
            private set
            {
                _jobHeaderSummary = value;
            }
        }

        public bool JobAssociated
        {
            get
            {
                return _jobAssociated;
            }
            private set
            {
                _jobAssociated = value;
            }
        }

        public Sequoia.DirectDataAccess.JobTypeEnum JobType
        {
            get
            {
                return _jobType;
            }
            private set
            {
                _jobType = value;
            }
        }

        #endregion // Properties

        #region Designer

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetJobHeaderFromDeclarationActivity";
        }

        #endregion // Designer

        #region Execution
        [NonSerialized]
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationBusinessObjectSummary,
                this.GetMemberName(x => x.DeclarationBusinessObjectSummary));

            Logger.DebugFormat("Activity is: {0}", Name);
            try
            {
                var persistenceManager = new Sequoia.BusinessObjectModel.Factory.PersistenceManagerFactory().CreatePersistenceManager();
                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationBusinessObjectSummary.Id);
                var declaration = DeclarationBusinessObjectSummary.GetBusinessObject(persistenceManager) as CYRETIX.Sequoia.BusinessObjectModel.Declaration;
                Guard.Check.ValidBusinessObject(declaration);

                //Find out whether the Declaration is associated to a Job
                this.JobAssociated = !BusinessObjectFunctions.IsBusinessObjectNull(declaration.JobHeader);
                if (!JobAssociated)
                    return ActivityExecutionStatus.Closed;

                //Get JobHeaderSummary
                JobHeaderSummary = Sequoia.BusinessObjectModel.BusinessObjectSummary.Create(declaration.JobHeader);

                //Get JobType
                if (declaration.JobHeader.JobType == BusinessObjectModel.JobTypeDataRow.AirExport(persistenceManager))
                    JobType = DirectDataAccess.JobTypeEnum.AirExport;
                else if (declaration.JobHeader.JobType == BusinessObjectModel.JobTypeDataRow.OceanExport(persistenceManager))
                    JobType = DirectDataAccess.JobTypeEnum.OceanExport;
                else if (declaration.JobHeader.JobType == BusinessObjectModel.JobTypeDataRow.AirImport(persistenceManager))
                    JobType = DirectDataAccess.JobTypeEnum.AirImport;
                else
                    JobType = DirectDataAccess.JobTypeEnum.OceanImport;
            }
            catch (Exception e)
            {
                Logger.Error("Exception occured while executing activity", e);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        #endregion // Execution

        //This class allows both shell and codebeside validation
        private class GetJobHeaderFromDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetJobHeaderFromDeclarationActivity activity = obj as GetJobHeaderFromDeclarationActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType,
                        obj.GetType(), typeof(GetJobHeaderFromDeclarationActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                //Validate only in CompleteWorkflow (not in the shell editor)
                if (activity.Parent != null)
                {
                    CheckDeclarationBusinessObjectSummary(activity, errors);
                }
                return errors;
            }

            private static void CheckDeclarationBusinessObjectSummary(GetJobHeaderFromDeclarationActivity activity,
                ValidationErrorCollection errors)
            {
                if (activity.DeclarationBusinessObjectSummary == null
                    && activity.GetBinding(GetJobHeaderFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty)
                    == null)
                {
                    string propertyName = activity.GetMemberName(arg => arg.DeclarationBusinessObjectSummary);
                    ValidationError validationError = new ValidationError(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                                                        propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
        }
    }
}
