using System;
using System.CodeDom;
using System.Diagnostics;
using System.Reflection;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using Microsoft.Practices.Unity;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    [ActivityValidator(typeof(GetJobHeaderFromDepHeaderActivityValidator))]
    public class GetJobHeaderFromDepHeaderActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #region "Constructor(s)"

        public GetJobHeaderFromDepHeaderActivity()
        {
            InitializeComponent();
        }

        #endregion

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(this.DepHeaderSummary, this.GetMemberName(x => this.DepHeaderSummary));

            DepHeader depHeader;

            try
            {
                Logger.Debug("About to create persistence manager connection");
                var persistenceManagerFactory = new PersistenceManagerFactory();
                var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();

                Logger.Debug(x => x.Message("About to get dep header with ID [{0}]", this.DepHeaderSummary.Id));
                depHeader = DepHeaderSummary.GetBusinessObject(persistenceManager) as DepHeader;

                if (BusinessObjectFunctions.IsBusinessObjectNull(depHeader))
                    throw new InvalidOperationException(string.Format(Resources.BusinessObjectWasNotReturnedMessage, typeof(DepHeader)));

                // NOTE: There are two cases where we can have a dep header
                // Scenario 1: A dep header is created when a new CDS declaration is locally registered - this would not have a CHIEF ref
                // Scenario 2: A dep header is created when a cds declaration status is received from the EHCS

                // Here we need to check if a chief declaration ID is supplied. If it is we get the linked job. If not…
                // we simply link based on the CDS registration ID

                if (!depHeader.DeclarationID.HasValue)
                {
                    Logger.Debug(x => x.Message("No CHIEF Declaration associated with DepHeader ID [{0}]", depHeader.DepHeaderID));

                    if (!depHeader.CdsDeclarationID.HasValue)
                    {
                        Logger.Debug(x => x.Message("No CDS Declaration associated with DepHeader ID [{0}]", depHeader.DepHeaderID));
                        return ActivityExecutionStatus.Closed;
                    }

                    var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
                    var entityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();

                    var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();

                    Logger.Debug(x => x.Message("Invoking entity linking service to get Job linked to Cds Declaration with ID [{0}]", depHeader.CdsDeclarationID.Value));
                    var entityIdentifier = domainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(depHeader.CdsDeclarationID.Value);
                    var jobHeaderEntityIdentifier = entityLinkingServiceClient.GetJobLinkedToCdsDeclaration(entityIdentifier);

                    if (jobHeaderEntityIdentifier == null)
                    {
                        Logger.Debug(x => x.Message("Cds Declaration with ID [{0}] is not linked to a Job", depHeader.CdsDeclarationID.Value));
                        return ActivityExecutionStatus.Closed;
                    }

                    JobHeader jobHeader = persistenceManager.GetEntity<JobHeader>(JobHeaderQueries.GetJobHeaderById(jobHeaderEntityIdentifier.Id));

                    if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
                        throw new InvalidOperationException(string.Format(Resources.BusinessObjectWasNotReturnedMessage, typeof(JobHeader)));

                    Logger.Debug("About to create job header record from dep header");
                    this.JobHeaderRecord = BusinessObjectFunctions.IsBusinessObjectNull(jobHeader) ? null : BusinessObjectSummary.Create(jobHeader);
                }
                else
                {
                    // Original Scenario
                    Logger.Debug("About to get declaration from depheader");
                    Declaration declaration = persistenceManager.GetEntity<Declaration>(DeclarationQueries.GetDeclarationById(depHeader.DeclarationID.Value));

                    if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                        throw new InvalidOperationException(string.Format(Resources.BusinessObjectWasNotReturnedMessage, typeof(Declaration)));

                    Logger.Debug("About to create job header record from dep header");
                    this.JobHeaderRecord = BusinessObjectFunctions.IsBusinessObjectNull(declaration.JobTaskStatus.JobHeader) ? null : BusinessObjectSummary.Create(declaration.JobTaskStatus.JobHeader);
                }
                return ActivityExecutionStatus.Closed;
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

        }

        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetJobHeaderFromDepHeaderActivity";
        }


        #region "Properties"

        public static DependencyProperty DepHeaderSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetJobHeaderFromDepHeaderActivity>(x => x.DepHeaderSummary), typeof(BusinessObjectSummary), typeof(GetJobHeaderFromDepHeaderActivity));
        public BusinessObjectSummary DepHeaderSummary
        {
            get
            {
                return (BusinessObjectSummary)(base.GetValue(GetJobHeaderFromDepHeaderActivity.DepHeaderSummaryProperty));
            }
            set
            {
                base.SetValue(GetJobHeaderFromDepHeaderActivity.DepHeaderSummaryProperty, value);
            }
        }

        private BusinessObjectSummary _jobHeaderRecord;
        public BusinessObjectSummary JobHeaderRecord
        {
            get { return this._jobHeaderRecord;}
            private set { this._jobHeaderRecord = value; }
        }

        #endregion

        #region "Nested Type(s)"

        private class GetJobHeaderFromDepHeaderActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetJobHeaderFromDepHeaderActivity activity = obj as GetJobHeaderFromDepHeaderActivity;

                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetJobHeaderFromDepHeaderActivity)));

                ValidationErrorCollection validationErrorCollection = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDepHeaderSummary(activity, validationErrorCollection);
                }

                return validationErrorCollection;
            }

            private static void CheckDepHeaderSummary(GetJobHeaderFromDepHeaderActivity activity, ValidationErrorCollection errors)
            {
                // NOTE: Preferable to [Required] attribute, because the exception returned with this validator provides property name to the user.
                if (activity.DepHeaderSummary == null && activity.GetBinding(GetJobHeaderFromDepHeaderActivity.DepHeaderSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.DepHeaderSummary);
                    var err = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(err);
                }
            }
        }

        #endregion
    }
}
