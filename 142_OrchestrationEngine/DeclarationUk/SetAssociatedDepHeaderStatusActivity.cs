using System;
using System.CodeDom.Compiler;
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
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(SetAssociatedDepHeaderStatusActivityValidator))]
    public class SetAssociatedDepHeaderStatusActivity : Activity
    {
        #region Fields (4)

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty DeclarationSummaryProperty
            = DependencyProperty.Register(
                Utilities.GetMemberName<SetAssociatedDepHeaderStatusActivity>(x => x.DeclarationSummary), 
                typeof(BusinessObjectSummary), typeof(SetAssociatedDepHeaderStatusActivity));

        public static readonly DependencyProperty DepStateEnumProperty
            = DependencyProperty.Register(
                Utilities.GetMemberName<SetAssociatedDepHeaderStatusActivity>(x => x.DepStateEnum), typeof(DepStateEnum),
                typeof(SetAssociatedDepHeaderStatusActivity));

        private readonly IList<BusinessObjectSummary> m_DepHeaders = new List<BusinessObjectSummary>();

        #endregion Fields

        #region Constructors (1)

        public SetAssociatedDepHeaderStatusActivity()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Properties (2)

        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        public DepStateEnum DepStateEnum
        {
            get { return (DepStateEnum)GetValue(DepStateEnumProperty); }
            set { SetValue(DepStateEnumProperty, value); }
        }

        #endregion Properties

        #region Methods (8)

        /// <summary>
        /// Gets the DEP headers summaries.
        /// </summary>
        /// <value>The DEP headers summaries.</value>
        public ReadOnlyCollection<BusinessObjectSummary> DepHeaderSummaries
        {
            get { return new ReadOnlyCollection<BusinessObjectSummary>(m_DepHeaders); }
        }

        /// <summary>
        /// Performs runtime execution for the activity.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns>ActivityExecutionStatus.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (DepStateEnum == DepStateEnum.None)
                return ActivityExecutionStatus.Closed;

            Guard.Check.PropertyNotNull(DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));

            Logger.DebugFormat("Activity is: {0}", Name);

            try
            {
                var manager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationSummary.Id);

                var declaration = DeclarationSummary.GetBusinessObject(manager) as Declaration;

                Guard.Check.ValidBusinessObject<Declaration>(declaration);

                var isImport = declaration.DeclarationType.IsImport;

                //Do not update the DepState if the declaration is an ImportDeclaration
                if (isImport)
                {
                    return ActivityExecutionStatus.Closed;
                }

                Logger.DebugFormat("Getting latest report response on declaration: {0}", DeclarationSummary.Id);

                var latestReportResponse = declaration.GetLatestReportResponse();

                //If there has been no response then DEP states don't need to be updated.
                if (latestReportResponse.IsBusinessObjectNull())
                {
                    return ActivityExecutionStatus.Closed;
                }

                Logger.DebugFormat("Getting latest report S8 or S9 response on declaration: {0}", DeclarationSummary.Id);

                var sadAcceptanceResponse = GetLatestApplicableReportTypeResponse(latestReportResponse);

                //If the last response was not a S8 or S9 DEP state doesn't need to be updated.
                if (sadAcceptanceResponse.IsBusinessObjectNull())
                {
                    return ActivityExecutionStatus.Closed;
                }

                //If the declaration don't have dep's then no need to update.
                if (declaration.DepHeaders.Count(depHeader => depHeader.IsDeleted == false) == 0)
                {
                    return ActivityExecutionStatus.Closed;
                }

                UpdateDepStates(declaration, sadAcceptanceResponse);
            }
            catch (Exception exception)
            {
                Logger.Error("Exception occured while executing activity", exception);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        private static SadAcceptanceResponse GetLatestApplicableReportTypeResponse(SadResponse sadResponse)
        {
            return sadResponse.SadAcceptanceResponses.Where(acceptanceResponse =>
                                                            acceptanceResponse.StatusOfExportEntry.IsBusinessObjectNull() == false &&
                                                            acceptanceResponse.ReportType.IsBusinessObjectNull() == false &&
                                                            (acceptanceResponse.ReportType.Code == "DTI-S8" ||
                                                             acceptanceResponse.ReportType.Code == "DTI-S9"))
                                                 .FirstOrDefault();
        }

        private void UpdateDepStates(Declaration declaration, SadAcceptanceResponse sadAcceptanceResponse)
        {
            var departmentRoleCode = string.IsNullOrEmpty(sadAcceptanceResponse.GoodsLocationCode) || sadAcceptanceResponse.GoodsLocationCode.Length < 3
                ? string.Empty
                : (sadAcceptanceResponse.GoodsLocationCode).Substring(sadAcceptanceResponse.GoodsLocationCode.Length - 3, 3);

            //Gets all the open depheaders and set their depstate based on the DepState property
            if (string.IsNullOrEmpty(departmentRoleCode))
                SetDepStates(GetIncompleteDepHeaders(declaration));
            else
                UpdateDepHeadersBasedOnCode(departmentRoleCode, declaration);
        }

        private void UpdateDepHeadersBasedOnCode(string depCode, Declaration declaration)
        {
            //If we get a response with S8 or S9 have all the dep states of the associated department updated.
            var matchingDepBadge = declaration.PersistenceManager.GetEntity<Badge>(BadgeQueries.GetBadgeByRole(depCode));
            var depHeaders = GetIncompleteDepHeaders(declaration).Where(depHeader => depHeader.Badge == matchingDepBadge);
            SetDepStates(depHeaders);
        }

        private static IEnumerable<DepHeader> GetIncompleteDepHeaders(Declaration declaration)
        {
            return declaration.DepHeaders.Where(depHeader => depHeader.IsDeleted == false && depHeader.JobTaskStatus.IsCompleted == false);
        }

        private void SetDepStates(IEnumerable<DepHeader> depHeaders)
        {
            foreach (DepHeader depHeader in depHeaders)
            {
                SetDepState(depHeader);
                m_DepHeaders.Add(BusinessObjectSummary.Create(depHeader));
            }
        }

        private void SetDepState(DepHeader depHeader)
        {
            Logger.Debug("Getting Data Context");

            DataContext dataContext = DirectDataAccessFactory.Create();

            Logger.DebugFormat("Setting DepState of {0} on depheader: {1}", DepStateEnum, depHeader.DepHeaderID);

            dataContext
                .DepHeader(depHeader.DepHeaderID)
                .DepStateID(DepStateEnum)
                .ModifiedOn(DateTime.Now).Update();

            Logger.Debug("About to save changes");

            dataContext.SaveChanges();
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "SetAssociatedDepHeaderStatusActivity";
        }

        #endregion Methods

        #region Nested Types (1)

        private class SetAssociatedDepHeaderStatusActivityValidator : ActivityValidator
        {
            #region Methods (2)

            // Public Methods (1) 

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SetAssociatedDepHeaderStatusActivity;

                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(
                            CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(),
                            typeof(SetAssociatedDepHeaderStatusActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            // Private Methods (1) 

            private static void CheckDeclarationSummary(SetAssociatedDepHeaderStatusActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    string declarationId = activity.GetMemberName(x => x.DeclarationSummary);
                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, declarationId), 5001, false, declarationId);
                    errors.Add(validationError);
                }
            }
            #endregion Methods
        }

        #endregion Nested Types
    }
}
