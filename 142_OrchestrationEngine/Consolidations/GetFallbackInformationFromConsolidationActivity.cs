using System;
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
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
    /// <summary>
    /// This activity determines whether any information must be retrieved from the Consolidation Object
    /// to determine whether a fallback consolidation notification is required (various options apply).
    /// </summary>
    [ActivityValidator(typeof (GetFallbackInformationFromConsolidationActivity.GetFallbackInformationFromConsolidationActivityValidator))]
    [SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "Namespace corresponds to area workflow is concerned with.")]
    public class GetFallbackInformationFromConsolidationActivity : Activity
    {
        #region Fields (2)

        /// <summary>
        /// Identifier for the ConsolidationSummary activity property.
        /// </summary>
        public static readonly DependencyProperty ConsolidationSummaryProperty = DependencyProperty.Register("ConsolidationSummary", typeof (BusinessObjectSummary), typeof (GetFallbackInformationFromConsolidationActivity));

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Fields

        #region Properties (6)

        /// <summary>
        /// Gets or sets the Consolidation Summary.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "Required for DependencyProperty")]
        public BusinessObjectSummary ConsolidationSummary
        {
            get
            {
                return (BusinessObjectSummary) GetValue(ConsolidationSummaryProperty);
            }
            set
            {
                SetValue(ConsolidationSummaryProperty, value);
            }
        }

        /// <summary>
        /// Defines the fallback state of the system. Whether there is a valid agent
        /// or whether the fallback service is disabled.
        /// </summary>
        public AirlineFallbackStatus AirlineFallbackState { get; private set; }

        /// <summary>
        /// Gets a value indicating whether ucr closure of the consolidation is required.
        /// </summary>
        public bool IsMucrCloseRequired { get; private set; }

        /// <summary>
        /// Defines whether a Consolidation Update for CUKG2G can be sent for this scenario.
        /// </summary>
        public bool CanCukG2GMessageBeSent { get; private set; }

        /// <summary>
        /// Gets the badge summary.
        /// </summary>
        public BusinessObjectSummary BadgeSummary { get; private set; }

        /// <summary>
        /// Gets the Badge Code we should use when sending a message.
        /// </summary>
        public string SenderBadgeCode { get; private set; }

        #endregion Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="GetFallbackInformationFromConsolidationActivity"/> class.
        /// </summary>
        public GetFallbackInformationFromConsolidationActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The method that will be called when this activity is executed.
        /// </summary>
        /// <param name="executionContext">The <see cref="T:System.Workflow.ComponentModel.ActivityExecutionContext"/> for this component.</param>
        /// <returns>
        /// The <see cref="T:System.Workflow.ComponentModel.ActivityExecutionStatus"/> of the current component. 
        /// </returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(ConsolidationSummary, "ConsolidationSummary");
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            var consolidation = ConsolidationSummary.GetBusinessObject(persistenceManager) as Consolidation;
            Guard.Check.ValidBusinessObject(consolidation);

            if (consolidation.ConsolidationType != ConsolidationTypeDataRow.AirExport(persistenceManager))
            {
                // It's currently only applicable for AirExport Consolidations.
                return ActivityExecutionStatus.Closed;
            }

            var serviceFactory = executionContext.GetService<IServiceClientFactory>();
            var configurationClient = serviceFactory.GetServiceClient<ICcsukConfigurationServiceClient>();

            AirlineFallbackState = configurationClient.GetIsAirlineExportFallbackEnabled() ? AirlineFallbackStatus.Enabled : AirlineFallbackStatus.Disabled;
            if (AirlineFallbackState == AirlineFallbackStatus.Disabled)
            {
                // The fallback service has been disabled, so we don't need to do anything
                return ActivityExecutionStatus.Closed;
            }

            var associatedDeclarations = consolidation.Shipments.SelectMany(
                shipment => shipment.JobHeaders,
                (shipment, job) => new {shipment, job})
                .SelectMany(d => d.job.Declarations,
                (d, declaration) => new {d, declaration})
                .Where(
                    d =>
                    d.d.shipment.IsDeleted == false && d.d.job.IsDeleted == false && d.declaration.IsDeleted == false &&
                    d.declaration.DeclarationType != DeclarationTypeDataRow.ESD(persistenceManager))
                .Select(d => d.declaration)
                .ToArray();

            // Check for the existance of an MUCR - note that this is subject to changes in requirements
            // (i.e. we may be required to go to the JobHeader/CUSREF.MUCR instead).
            IsMucrCloseRequired = associatedDeclarations.Any();

            DetermineBadgeDetails(persistenceManager, associatedDeclarations);
            DetermineCukG2GMessageRequirement(consolidation);

            return ActivityExecutionStatus.Closed;
        }

        private void DetermineBadgeDetails(PersistenceManager persistenceManager, IEnumerable<Declaration> associatedDeclarations)
        {
            // Check for the badge we'd normally use first (but note that this could be overidden by the potential to use the
            // badge used by the submitting Agent - as that gets preference).
            var badgesQuery = BadgeQueries.GetBadgesByProcess("AssociationMessaging");
            var sendingBadge = persistenceManager.GetEntity<Badge>(badgesQuery);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(sendingBadge))
            {
                // Make sure the badge we have used actually is used in relation to CCSUK
                if (sendingBadge.BadgeGateways.Any(x => x.Gateway.GatewayName.Equals("ccsuk", StringComparison.CurrentCultureIgnoreCase)))
                {
                    SenderBadgeCode = sendingBadge.Role + sendingBadge.UnLocation.ChiefCode;
                    BadgeSummary = BusinessObjectSummary.Create(sendingBadge);
                    return;
                }
            }

            // Try and find any badge used by the declaration so we want to use.
            var agentBadgesForCcsukQuery = BadgeQueries.GetAgentBadgeByGateway("ccsuk");
            var ccsukBadges = persistenceManager.GetEntities<Badge>(agentBadgesForCcsukQuery);

            // There are no possible badges to use - this means the system is configured incorrectly.
            if (!ccsukBadges.Any())
            {
                return;
            }

            var badgeToUse = associatedDeclarations.Where(associatedDeclaration => associatedDeclaration.DeclarationType != DeclarationTypeDataRow.OLE(persistenceManager))
                                            .Where(associatedDeclaration => ccsukBadges.Contains(associatedDeclaration.SadHeader.Badge))
                                            .Select(associatedDeclaration => associatedDeclaration.SadHeader.Badge).DefaultIfEmpty(persistenceManager.GetNullEntity<Badge>()).FirstOrDefault();

            SetPropertiesFromBadge(!BusinessObjectFunctions.IsBusinessObjectNull(badgeToUse) ? badgeToUse : ccsukBadges[0]);
        }

        private void SetPropertiesFromBadge(Badge badgeToUse)
        {
            SenderBadgeCode = badgeToUse.Role + badgeToUse.UnLocation.ChiefCode;
            BadgeSummary = BusinessObjectSummary.Create(badgeToUse);
            Logger.Debug(x => x.Message("Using Badge [{0}] for association messaging and CUKG2G", SenderBadgeCode));
        }

        private void DetermineCukG2GMessageRequirement(Consolidation consolidation)
        {
            // Check for instances where a CUKG2G message is needed.
            if (BadgeSummary == null)
            {
                Logger.Debug(x => x.Message("System has no CCSUK badge to use - CUKG2G message not required"));
                CanCukG2GMessageBeSent = false;
                return;
            }

            // We're about to require extra information from the database, so prepare the domain
            // query.
            var organisation = ((Entity) consolidation).PersistenceManager.GetEntity<Organisation>(new RdbQuery(typeof (Organisation)));

            // Check whether the agent is set as the fallback agent - note that this will require an extension at a later 
            // stage should the rules or requirements change.
            if (((OrganisationDataRow) organisation).AirExportFallbackAgentType == 2)
            {
                // When the organisation is set to use the Sequoia Fallback System, we don't need to check whether
                // an MUCR exists - it's always required.
                Logger.Debug(x => x.Message("Organisation is set as Fallback Agent Type 2 - CUKG2G message required"));
                CanCukG2GMessageBeSent = true;
            }
            else
            {
                // If an MUCR exists a CUKG2G message can be sent - if it does not exist we need to see
                // whether any Jobs carry a Customs Authorisation Reference.
                if (IsMucrCloseRequired)
                {
                    CanCukG2GMessageBeSent = true;
                }
                else
                {
                    Logger.Debug(x => x.Message("Checking for any Jobs with Customs Authorisation Reference"));
                    CanCukG2GMessageBeSent =
                        consolidation.Shipments.SelectMany(
                            shipment => shipment.JobHeaders,
                            (shipment, job) => new {shipment, job})
                            .Where(
                                d =>
                                    d.shipment.IsDeleted == false &&
                                        d.job.IsDeleted == false &&
                                            !String.IsNullOrEmpty(d.job.CustomsAuthorisationReference))
                            .Select(d => d.job).Any();
                }

                Logger.Debug(x => x.Message("CUKG2G message will be required: [{0}]", CanCukG2GMessageBeSent));
            }
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "GetFallbackInformationFromConsolidationActivity";
        }

        #region Validator
        private class GetFallbackInformationFromConsolidationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                if (!(obj is GetFallbackInformationFromConsolidationActivity))
                    throw new InvalidOperationException(string.Format(Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                                                      typeof (GetFallbackInformationFromConsolidationActivity)));
                var activity = obj as GetFallbackInformationFromConsolidationActivity;

                var errors = base.ValidateProperties(manager, obj);

                // Only check the properties if we actually have a parent - otherwise the developer hasn't had
                // a chance to set any properties yet.
                if (activity.Parent != null)
                {
                    CheckConsolidationSummary(activity, errors);
                }
                return errors;
            }

            private static void CheckConsolidationSummary(GetFallbackInformationFromConsolidationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ConsolidationSummary == null && activity.GetBinding(ConsolidationSummaryProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.ConsolidationSummary);
                    var error = new ValidationError(string.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001) {PropertyName = memberName};
                    errors.Add(error);
                }
            }
        }
        #endregion Validator
    }
}
