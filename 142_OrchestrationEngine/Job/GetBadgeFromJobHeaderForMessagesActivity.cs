namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    #region Using Directives

    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Common.AopPatterns;
    using CYRETIX.Sequoia.Common.Resources;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    #endregion

    [ActivityValidator(typeof(GetBadgeFromJobHeaderForMessagesActivity.GetBadgeFromJobHeaderForMessagesActivityValidator))]
    public class GetBadgeFromJobHeaderForMessagesActivity : Activity
    {

        #region Fields (8)

        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty JobSummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName((GetBadgeFromJobHeaderForMessagesActivity x) => x.JobSummary),
                                          typeof(BusinessObjectSummary), typeof(GetBadgeFromJobHeaderForMessagesActivity));

        public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(
            Utilities.GetMemberName((GetBadgeFromJobHeaderForMessagesActivity x) => x.UserId),
            typeof(Guid), typeof(GetBadgeFromJobHeaderForMessagesActivity));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _badgeCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _gatewayName;

        #endregion Fields





        #region Constructors (1)

        public GetBadgeFromJobHeaderForMessagesActivity()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Properties (3)

        /// <summary>
        /// Gets or sets BadgeCode.
        /// </summary>
        /// <value>
        /// The BadgeCode.
        /// </value>
        public string BadgeCode
        {
            get { return _badgeCode; }
            private set { _badgeCode = value; }
        }

        /// <summary>
        /// Gets or sets GatewayName.
        /// </summary>
        /// <value>
        /// The GatewayName.
        /// </value>
        public string GatewayName
        {
            get { return _gatewayName; }
            private set { _gatewayName = value; }
        }


        public Guid UserId
        {
            get { return ((Guid)(base.GetValue(UserIdProperty))); }
            set { base.SetValue(UserIdProperty, value); }
        }

        #endregion Properties

        public BusinessObjectSummary JobSummary
        {
            get { return  ((BusinessObjectSummary)(base.GetValue(JobSummaryProperty))); }
            set { base.SetValue(JobSummaryProperty, value); }
        }

        #region Methods (12)

        // Protected Methods (1) 

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotEmptyGuid(UserId, this.GetMemberName(x => x.UserId));
            Guard.Check.PropertyNotNull(JobSummary, this.GetMemberName(x => x.JobSummary));

            try
            {
                Logger.Debug("About to create persistence manager connection");
                // Get connection to database
                var persistenceManagerFactory = new PersistenceManagerFactory();

                var pm = persistenceManagerFactory.CreatePersistenceManager();
                
                Logger.Debug("About to get job header business object");
                // Get job header
                var jobHeader = JobSummary.GetBusinessObject(pm) as JobHeader;
                Guard.Check.ValidBusinessObject<JobHeader>(jobHeader);
                Logger.Debug(x => x.Message("Job ID [{0}] reference [{1}]", jobHeader.JobHeaderID, jobHeader.JobReference));
                
                Logger.Debug("About to set user information");
                // Get current user
                var user = pm.GetEntity<User>(new PrimaryKey(typeof(User), UserId));

                if (user.IsBusinessObjectNull())
                    throw new InvalidOperationException("Unable to determine User");
                
                Logger.Debug(x => x.Message("User ID [{0}] name [{1}]", user.UserID, user.UserName));

                RdbQuery badgeQuery = GetQueryByJobType(jobHeader.JobType, user);
                var badges = pm.GetEntities<Badge>(badgeQuery);
                Logger.Debug(x => x.Message("Retrieved badges {0}", badges.Select(badge => badge.Role + badge.UnLocation.ChiefCode).Aggregate((a, b) => "[" + a + "]" + ", " + "[" + b + "]")));

                Logger.Debug("About to get gateway to use from configured badges");
                var gatewayToUse = GetGatewayAndBadgeToUse(jobHeader, badges);


                if (gatewayToUse.IsBusinessObjectNull())
                    throw new InvalidOperationException("Unable to determine Gateway");

                Logger.DebugFormat("Using Gateway: {0}", gatewayToUse.GatewayName);
                // Set the BadgeCode and GatewayName for the next activities

                if (string.IsNullOrEmpty(BadgeCode))
                    throw new InvalidOperationException("Unable to determine Badge");
                GatewayName = gatewayToUse.GatewayName;
            }
            catch (Exception exception)
            {

                Logger.Error("Unexpected error occurred {0}", exception);
                throw;
            }

           return ActivityExecutionStatus.Closed;
        }

        private static RdbQuery GetQueryByJobType(JobType jobType, User user)
        {

            Logger.Debug(x => x.Message("JobType is [{0}]", jobType.Description));

            if (jobType == JobType.AirExport(jobType.PersistenceManager))
            {
                Logger.Debug("Using BadgeQuery 'GetAllExportAirCodesQuery'");
                return BadgeQueries.GetAllExportAirCodesQuery(user);
            }
            if (jobType == JobType.OceanExport(jobType.PersistenceManager))
            {
                Logger.Debug("Using BadgeQuery 'GetAllExportOceanCodesQuery'");
                return BadgeQueries.GetAllExportOceanCodesQuery(user);
            }
            if (jobType == JobType.AirImport(jobType.PersistenceManager))
            {
                Logger.Debug("Using BadgeQuery 'GetAllImportAirCodesQuery'");
                return BadgeQueries.GetAllImportAirCodesQuery(user);
            }

            Logger.Debug("Using BadgeQuery 'GetAllImportOceanCodesQuery'");
            return BadgeQueries.GetAllImportOceanCodesQuery(user);

        }

        private Gateway GetGatewayAndBadgeToUse(JobHeader jobHeader, IEnumerable<Badge> badges)
        {

            return ((jobHeader.JobType == JobType.OceanExport(jobHeader.PersistenceManager)) || (jobHeader.JobType == JobType.OceanImport(jobHeader.PersistenceManager)))
                       ? DetermineGatewayAndBadgeForOceanJob(badges)
                       : DetermineGatewayAndBadgeForAirJob(badges);
        }

        private Gateway DetermineGatewayAndBadgeForOceanJob(IEnumerable<Badge> badges)
        {
            var gatewayToUse = (Gateway)null;

            Logger.Debug("Determining Gateway to use for Ocean job");

            foreach (var currentBadge in badges)
            {
                if (!gatewayToUse.IsBusinessObjectNull())
                    break;

                Logger.Debug(x => x.Message("Checking for Ocean gateway for Badge [{0}]", currentBadge.ToString()));
                foreach (var currentBadgeGateway in currentBadge.BadgeGateways.OrderBy(x => x.Gateway.GatewayName.ToLower()))
                {

                    if (!currentBadgeGateway.Gateway.IsOcean)
                    {
                        Logger.Debug(x => x.Message("Gateway [{0}] is not set for Ocean so not using this one...", currentBadgeGateway.Gateway.GatewayName));
                        continue;
                    }

                    gatewayToUse = currentBadgeGateway.Gateway;
                    BadgeCode = currentBadge.Role + currentBadge.UnLocation.ChiefCode;

                    Logger.Debug(x => x.Message("BadgeCode set to [{0}]", this.BadgeCode));
                    break;
                }
            }
                
            return gatewayToUse;
        }

        private Gateway DetermineGatewayAndBadgeForAirJob(IEnumerable<Badge> badges)
        {
            var gatewayToUse = (Gateway)null;

            Logger.Debug("Determining Gateway to use for Air job");

            foreach (var currentBadge in badges)
            {
                if (!gatewayToUse.IsBusinessObjectNull())
                    break;

                Logger.Debug(x => x.Message("Checking for Air gateway for Badge [{0}]", currentBadge.ToString()));
                foreach (var currentBadgeGateway in currentBadge.BadgeGateways.OrderBy(x => x.Gateway.GatewayName.ToLower()))
                {
                    if (!currentBadgeGateway.Gateway.IsAir)
                    {
                        Logger.Debug(x => x.Message("Gateway [{0}] is not set for Air so not using this one...", currentBadgeGateway.Gateway.GatewayName));
                        continue;
                    }

                    gatewayToUse = currentBadgeGateway.Gateway;
                    BadgeCode = currentBadge.Role + currentBadge.UnLocation.ChiefCode;

                    Logger.Debug(x => x.Message("BadgeCode set to [{0}]", BadgeCode));
                    break;
                }
            }
                
            return gatewayToUse;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
                         Justification = "Auto-generated code")]
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "GetBadgeFromJobHeaderForMessagesActivity";
        }

        #endregion Methods

        private class GetBadgeFromJobHeaderForMessagesActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetBadgeFromJobHeaderForMessagesActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof(
                                                                          GetBadgeFromJobHeaderForMessagesActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckUserId(activity, errors);
                    CheckShipmentSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckUserId(GetBadgeFromJobHeaderForMessagesActivity activity,
                                            ValidationErrorCollection errors)
            {
                if (activity.GetBinding(UserIdProperty) == null)
                {
                    string name = activity.GetMemberName(x => x.UserId);
                    errors.Add(new ValidationError(
                                   string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001,
                                   false, name));
                }
            }

            private static void CheckShipmentSummary(GetBadgeFromJobHeaderForMessagesActivity activity,
                                            ValidationErrorCollection errors)
            {
                if (activity.JobSummary == null && activity.GetBinding(JobSummaryProperty) == null)
                {
                    string name = activity.GetMemberName(x => x.JobSummary);
                    errors.Add(new ValidationError(
                                   string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001,
                                   false, name));
                }
            }
        }
        
    }
}
