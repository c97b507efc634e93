/*
 * Workflow activity that takes a bound declaration summary and asks the declaration service for
 * its CFSP supplementary summary. If that summary is missing, it asks for an 'orphaned' one
 * instead. It stamps the chosen summary with the entry time of the declaration's last accepted SAD
 * response and sends it back through the matching update call. Execute takes the service client
 * factory and domain entities provider from the execution context and hands both to every service
 * call. The activity stops without an update when neither summary exists or no accepted response
 * is found. A nested validator requires DeclarationSummary to be set or bound whenever the
 * activity sits inside a parent.
 */
#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    /// <summary>
    /// Hooks the nested validator below into workflow validation, so an unset, unbound
    /// DeclarationSummary is reported before the workflow runs.
    /// </summary>
    [ActivityValidator(typeof(UpdateCfspSupplementaryActivityValidator))]
    [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Not that high")]
    public class UpdateCfspSupplementaryActivity : Activity
    {
        #region Static Fields

        /// <summary>
        /// Static, so one logger is shared by all instances; in a static initializer
        /// GetCurrentMethod returns the type initializer, whose DeclaringType is this class.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registered as a dependency property so a workflow can bind DeclarationSummary to another
        /// activity's output rather than setting a value; the validator accepts either.
        /// </summary>
        public static readonly DependencyProperty DeclarationSummaryProperty =
               DependencyProperty.Register("DeclarationSummary", typeof(BusinessObjectSummary), typeof(UpdateCfspSupplementaryActivity));

        #endregion

        #region Public Properties

        public BusinessObjectSummary DeclarationSummary
        {
            get { return ((BusinessObjectSummary)GetValue(DeclarationSummaryProperty)); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }


        #endregion

        #region Constructors and Destructors

        public UpdateCfspSupplementaryActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Does all its work synchronously and always reports Closed, including the paths where
        /// nothing is updated.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Logger.Debug("Executing UpdateCfspSupplementaryActivity");

            // Fails before any service lookup, since every later step uses DeclarationSummary.Id.
            Check.PropertyNotNull(DeclarationSummary, Utilities.GetMemberName<UpdateCfspSupplementaryActivity>(x => x.DeclarationSummary));

            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
            var declarationServiceClient = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();

            var domainEntitiesProvider = executionContext.GetService<CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider>();
            Check.ObjectNotNull(domainEntitiesProvider, "DomainEntitiesProvider");

            UpdateCfspSupplementarySummary(declarationServiceClient, domainEntitiesProvider);

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Order matters: find a summary, then load the declaration and its accepted response, then
        /// set times and save; a null at any of these stages ends the method with no update call.
        /// </summary>
        private void UpdateCfspSupplementarySummary(IDeclarationServiceClient declarationServiceClient, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            Logger.Debug(x => x.Message("Invoking service to get CFSP Supplementary Summary for Declaration with ID [{0}]", DeclarationSummary.Id));

            // The regular summary is tried first; the orphaned lookup runs only when this returns
            // null, so past the null checks exactly one of the two is non-null.
            var cfspSupplementarySummary = declarationServiceClient.GetCfspSupplementarySummary(DeclarationSummary.Id, domainEntitiesProvider);

            // Remains null on the regular-summary path, and the branch further down tests it to
            // choose which summary to update.
            ICfspOrphanedSupplementarySummary orphanedSupplementarySummary = null;

            if (cfspSupplementarySummary == null)
            {
                Logger.Debug(x => x.Message("No CFSP Supplementary Summary found. Invoking service to get CFSP 'orphaned' Supplementary Summary for Declaration ID [{0}]", DeclarationSummary.Id));

                orphanedSupplementarySummary = declarationServiceClient.GetCfspOrphanedSupplementarySummary(DeclarationSummary.Id, domainEntitiesProvider);

                if (orphanedSupplementarySummary == null)
                {
                    Logger.Debug(x => x.Message("No CFSP 'orphaned' Supplementary Summary found for Declaration ID [{0}]...exiting", DeclarationSummary.Id));

                    return;
                }
            }

            // A new persistence manager is made per execution; the declaration is loaded through
            // it, and the ISW type row is later resolved through the declaration's own manager.
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            // The 'as' cast yields null when the loaded object is not a Declaration; the check
            // below is applied to that result.
            var declaration = DeclarationSummary.GetBusinessObject(persistenceManager) as Declaration;

            Check.ValidBusinessObject(declaration);

            var lastAcceptedResponse = GetSadAcceptanceResponse(declaration);

            // A summary was found, but without an accepted response there is no time to copy, so
            // it is left unsaved.
            if (lastAcceptedResponse == null)
            {
                return;
            }

            if (orphanedSupplementarySummary != null) // if we got orphaned summary from service...set on orphaned summary and save
            {
                SetAcceptanceTimesOnOrphanedSummary(declaration, lastAcceptedResponse, orphanedSupplementarySummary);

                Logger.Debug(x => x.Message("Invoking service to update 'orphaned' CFSP Supplementary Summary for Declaration ID [{0}]", DeclarationSummary.Id));

                declarationServiceClient.UpdateCfspOrphanedSupplementarySummary(orphanedSupplementarySummary, domainEntitiesProvider);
            }
            else // else we got a cfsp summary from service...set on cfsp summary and save
            {
                SetAcceptanceTimesOnSummary(declaration, lastAcceptedResponse, cfspSupplementarySummary);

                Logger.Debug(x => x.Message("Invoking service to update CFSP Supplementary Summary for Declaration ID [{0}]", DeclarationSummary.Id));

                declarationServiceClient.UpdateCfspSupplementarySummary(cfspSupplementarySummary, domainEntitiesProvider);
            }
        }

        /// <summary>
        /// Turns the business-object null form from GetLastAcceptedResponse into a plain null that
        /// the caller tests with == null.
        /// </summary>
        private SadAcceptanceResponse GetSadAcceptanceResponse(Declaration declaration)
        {
            var lastResponse = declaration.SadHeader.GetLastAcceptedResponse();

            if (lastResponse.IsBusinessObjectNull())
            {
                Logger.DebugFormat("SadAcceptanceResponse is null for declaration id [{0}]", declaration.DeclarationID);

                return null;
            }

            return lastResponse;
        }

        /// <summary>
        /// ReportingAcceptanceDate is always overwritten. ReportingDueTime is filled only for an
        /// ISW declaration whose due time is still empty. For example, an ISW declaration with no
        /// due time gets its AcceptanceTime, one with a due time keeps it, and a non-ISW summary is
        /// never changed.
        /// </summary>
        private void SetAcceptanceTimesOnSummary(Declaration declaration, SadAcceptanceResponse lastAcceptedResponse, ICfspSupplementarySummary cfspSupplementarySummary)
        {
            cfspSupplementarySummary.ReportingAcceptanceDate = lastAcceptedResponse.EntryTime;

            if (declaration.DeclarationType == DeclarationTypeDataRow.ISW(declaration.PersistenceManager) && !cfspSupplementarySummary.ReportingDueTime.HasValue)
            {
                cfspSupplementarySummary.ReportingDueTime = declaration.AcceptanceTime;
            }
        }

        /// <summary>
        /// Same rules as SetAcceptanceTimesOnSummary, applied to the orphaned summary type; any
        /// change to one should be mirrored in the other.
        /// </summary>
        private void SetAcceptanceTimesOnOrphanedSummary(Declaration declaration, SadAcceptanceResponse lastAcceptedResponse, ICfspOrphanedSupplementarySummary orphanedSupplementarySummary)
        {
            orphanedSupplementarySummary.ReportingAcceptanceDate = lastAcceptedResponse.EntryTime;

            if (declaration.DeclarationType == DeclarationTypeDataRow.ISW(declaration.PersistenceManager) && !orphanedSupplementarySummary.ReportingDueTime.HasValue)
            {
                orphanedSupplementarySummary.ReportingDueTime = declaration.AcceptanceTime;
            }
        }


        /// <summary>
        /// Adds an error only when there is neither a value nor a binding. It is error 5001, raised
        /// as an error rather than a warning (the false argument), and tagged with the property
        /// name.
        /// </summary>
        private static void CheckDeclarationSummary(UpdateCfspSupplementaryActivity activity, ValidationErrorCollection errors)
        {
            if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
            {
                var propertyName = activity.GetMemberName(x => x.DeclarationSummary);

                var error = new ValidationError(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false,
                                                propertyName);

                errors.Add(error);
            }
        }

        /// <summary>
        /// Instantiated by the workflow runtime through the ActivityValidator attribute on the
        /// outer class.
        /// </summary>
        private class UpdateCfspSupplementaryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateCfspSupplementaryActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateCfspSupplementaryActivity)));

                // Base validation runs first, and this class's own check appends to the same
                // collection it returns.
                var errors = base.ValidateProperties(manager, obj);

                // An activity with no parent is the root being designed on its own, so the
                // property check applies only once it is placed in a workflow.
                if (activity.Parent == null)
                {
                    // ignore validation for top-level activity
                }
                else
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }
        }


        /// <summary>
        /// Called from the constructor; it sets only the activity's Name.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        [DebuggerNonUserCode, GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "UpdateCfspSupplementaryActivity";
        }

        #endregion
    }
}
