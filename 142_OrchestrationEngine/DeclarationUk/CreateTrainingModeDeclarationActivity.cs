/*
 * Turns a stored customs declaration into a training-mode copy and saves that copy, as one
 * workflow activity step. Execute loads the declaration named by DeclarationBusinessObjectSummary
 * and clones it through TrainingModeEntry.Create. It then picks a badge with a CNS or MCP gateway,
 * trying the declaration, then the creating user's roles, then every badge in the store. The
 * gateway name and declaration type code build TrainingModeProcessUri. After saving, the summary
 * property is pointed at the new training declaration, so the property is both the input and the
 * output of the activity.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    using System;
    using System.CodeDom;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.OrchestrationEngine.Common;

    using FensaFen.Persistence;

    using Properties;

    using Resources = CYRETIX.Sequoia.Common.Resources.WorkflowStringResources;

    /// <summary>
    /// The nested validator requires DeclarationBusinessObjectSummary to be either set or bound
    /// whenever the activity sits inside a parent.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Subject to refactoring")]
    [ActivityValidator(typeof(CreateTrainingModeDeclarationActivityValidator))]
    public class CreateTrainingModeDeclarationActivity: Activity
    {
        /// <summary>
        /// One logger is shared by all instances and named after the declaring type, which is found
        /// through reflection.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The property is registered under the name of DeclarationBusinessObjectSummary, so the
        /// workflow can bind it. The validator accepts either a bound property or a direct value.
        /// </summary>
        public static readonly DependencyProperty DeclarationBusinessObjectSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<CreateTrainingModeDeclarationActivity>(x => x.DeclarationBusinessObjectSummary), 
                typeof(BusinessObjectSummary), 
                typeof(CreateTrainingModeDeclarationActivity));

        /// <summary>
        /// Holds the source declaration before Execute runs. After a successful run it holds a
        /// summary of the training-mode declaration instead.
        /// </summary>
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DeclarationBusinessObjectSummaryProperty);
            }

            set
            {
                SetValue(DeclarationBusinessObjectSummaryProperty, value);
            }
        }

        /// <summary>
        /// Only Execute sets this. It stays null if Execute fails before the URI is built.
        /// </summary>
        public ProcessUri TrainingModeProcessUri { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CreateTrainingModeDeclarationActivity()
        {
            InitializeComponent();
        }

        [SuppressMessage(
            "Microsoft.Design", 
            "CA1031:DoNotCatchGeneralExceptionTypes", 
            Justification = "Errors are logged by the CallServiceActivity using the OrchestrationServiceExceptionHandlerService")]
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // The summary is the only required input. Execution stops here when it is neither set
            // nor supplied by a binding.
            Guard.Check.PropertyNotNull(DeclarationBusinessObjectSummary, this.GetMemberName(x => x.DeclarationBusinessObjectSummary));

            Logger.DebugFormat("Activity is: {0}", Name);

            try
            {
                // A fresh manager is created for each run. The source declaration is loaded into
                // it, and the training copy is saved through the same instance.
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                // Get the declaration out of the persistence manager
                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationBusinessObjectSummary.Id);
                // The as cast yields null when the stored object is not a Declaration, and the
                // guard below rejects that case.
                var declaration = DeclarationBusinessObjectSummary.GetBusinessObject(persistenceManager) as Declaration;
                Guard.Check.ValidBusinessObject<Declaration>(declaration);

                Logger.DebugFormat("About to clone training mode declaration from declaration id {0}", declaration.DeclarationID);
                // The new entry exposes the cloned declaration, and every later step works on that
                // clone, not on the source.
                var trainingModeEntry = TrainingModeEntry.Create(declaration);
                var trainingModeDeclaration = trainingModeEntry.TrainingModeDeclaration;

                Logger.Debug("About to determine badge and gateway information");
                // This must run before the URI is built, because the URI needs the chosen gateway
                // name. It also writes the badge onto the clone's SadHeader before the save, so
                // the badge is persisted.
                var badgeInfo = DetermineTrainingModeBadge(trainingModeDeclaration);
                
                // Change the processname depending on the declaration and gateway
                var processUriString = string.Format("process://cusdec.{0}.{1}", trainingModeDeclaration.DeclarationType.Code, badgeInfo.Gateway.GatewayName).ToLower();
                Logger.DebugFormat("About to create process uri for {0}", processUriString);
                TrainingModeProcessUri = new ProcessUri(processUriString);
        
                // Save the declaration to the database
                var saveOptions = new SaveOptions
                {
                    PersistenceOrder =
                        new List<Type>
                        {
                            // reference data('s)
                            typeof(QuasalixSupervisingOffice), 
                            typeof(WarehousePremises), 

                            // Declaration and sub records follow
                            typeof(Declaration), 
                            typeof(SadHeader), 
                            typeof(ConsigneeParty), 
                            typeof(ConsignorParty), 
                            typeof(DeclarantParty), 
                            typeof(QuasalixSupervisingOfficeParty), 
                            typeof(PremisesParty), 
                            typeof(FecFailure), 
                            typeof(Document), 
                            typeof(AIStatement), 
                            typeof(DeclarationItem), 
                            typeof(TrainingModeEntry)
                        }
                };

                // The list sets the order in which types are written: reference data first, then
                // the declaration and its child records, and the TrainingModeEntry last.
                persistenceManager.SaveChanges(saveOptions);

                // reset the declaration summary details stored in the activity.
                Logger.Debug("Reset training declaration in the declaration business summary");
                // This line runs only after the save succeeds. Later activities bound to this
                // property then see the training declaration rather than the source.
                DeclarationBusinessObjectSummary = BusinessObjectSummary.Create(trainingModeDeclaration);
            }
            catch (Exception exception)
            {
                // The exception is logged here. The bare throw then rethrows it with its original
                // stack trace, so the workflow still faults.
                Logger.Error("Exception occured while executing activity", exception);

                // Throw so that the exception can be handled from within the activity.
                throw;
            }

            // All work is synchronous, so the activity closes as soon as Execute returns.
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// The ?? chain stops at the first non-null result, which sets the preference: the
        /// declaration's own badge, then the creator's roles, then any badge in the store. When
        /// none qualifies the method throws. Otherwise it overwrites the clone's SadHeader badge
        /// and returns the badge and its gateway.
        /// </summary>
        private BadgeInfo DetermineTrainingModeBadge(Declaration trainingModeDeclaration)
        {
            var bestBadge = GetTrainingModeEntryBadgeFromDeclaration(trainingModeDeclaration) ??
                            GetTrainingModeEntryBadgeFromUsersRoles(trainingModeDeclaration) ??
                            GetTrainingModeEntryBadgeFromOrganisation(trainingModeDeclaration);

            if (bestBadge == null)
            {
                throw new InvalidOperationException(Properties.Resources.CreateTrainingModeDeclarationActivityBadgeAndGatewayExceptionMessage);
            }

            // Set the badge on the declaration
            trainingModeDeclaration.SadHeader.Badge = bestBadge.Badge;

            return bestBadge;
        }

        /// <summary>
        /// The user is found from the declaration's CreatedBy key. GetUserBadgeCodes already keeps
        /// only badges with a CNS or MCP gateway. This loop picks the first qualifying badge in
        /// that list and, on it, the first gateway that is CNS or MCP.
        /// </summary>
        private BadgeInfo GetTrainingModeEntryBadgeFromUsersRoles(Declaration trainingModeDeclaration)
        {
            var manager = trainingModeDeclaration.PersistenceManager;

            Logger.Debug("Attempting to find a badge for the training mode entry based on the user's declaration roles.");

            var createdByUser = manager.GetEntity<User>(new PrimaryKey(typeof(User), trainingModeDeclaration.CreatedBy));
            if (createdByUser.IsBusinessObjectNull())
            {
                Logger.Debug("Unable to determine which user created the training mode declaration.");
                return null;
            }

            Logger.Debug(x => x.Message("Getting roles from user {0}", createdByUser.UserName));
            var userBadgeCodes = GetUserBadgeCodes(createdByUser);

            foreach (var badge in userBadgeCodes)
            {
                Logger.Debug(x => x.Message("Attempting to select badge {0} for the training mode declaration", badge.Role));
                foreach (var badgeGateway in badge.BadgeGateways)
                {
                    // The CNS and MCP gateway rows are looked up again through the manager for
                    // each comparison, and are compared with the badge's gateway by ==.
                    if (badgeGateway.Gateway == GatewayDataRow.CNS(manager) || badgeGateway.Gateway == GatewayDataRow.MCP(manager))
                    {
                        Logger.Debug(x => x.Message("Badge {0} has gateway {1} which will be used for a training mode entry", badge.Role, badgeGateway.Gateway.GatewayName));
                        return new BadgeInfo {
                            Badge = badge,
                            Gateway = badgeGateway.Gateway
                        };
                    }
                }
            }

            // If we get to here no gateway for this user has both been setup as a badge and as a valid gateway.
            Logger.Debug("Unable to find a badge from the user's roles which is suitable for use with a training mode entry.");
            return null;
        }

        /// <summary>
        /// Collects badges from four role kinds in a fixed order: import air, export air, import
        /// ocean, export ocean. Union keeps the order of first appearance, so this order decides
        /// which badge the caller tries first. Import air roles have one Settings object, while the
        /// other three have a collection of settings. Union already drops duplicates, and the final
        /// Distinct repeats that step.
        /// </summary>
        private IList<Badge> GetUserBadgeCodes(User user)
        {
            var manager = user.PersistenceManager;
           
            var userBadgeCodes =
                user.RolesOfType<ImportAirRole>().SelectMany(role => role.Settings.Badges, (role, badge) => new { role, badge }).Where(
                    d => d.badge.BadgeGateways.Any(x => x.Gateway == GatewayDataRow.CNS(manager) || x.Gateway == GatewayDataRow.MCP(manager))).Select(d => d.badge)
                    .Union(
                        user.RolesOfType<ExportAirRole>().SelectMany(role => role.Settings, (role, settings) => new { role, settings }).SelectMany(
                            d => d.settings.Badges, (d, badge) => new { d, badge }).Where(
                                d => d.badge.BadgeGateways.Any(x => x.Gateway == GatewayDataRow.CNS(manager) || x.Gateway == GatewayDataRow.MCP(manager))).Select(
                                    d => d.badge))
                    .Union(
                        user.RolesOfType<ImportOceanRole>().SelectMany(role => role.Settings, (role, settings) => new { role, settings }).SelectMany(
                            d => d.settings.Badges, (d, badge) => new { d, badge }).Where(
                                d => d.badge.BadgeGateways.Any(x => x.Gateway == GatewayDataRow.CNS(manager) || x.Gateway == GatewayDataRow.MCP(manager))).Select(
                                    d => d.badge))
                    .Union(
                        user.RolesOfType<ExportOceanRole>().SelectMany(role => role.Settings, (role, settings) => new { role, settings }).SelectMany(
                            d => d.settings.Badges, (d, badge) => new { d, badge }).Where(
                                d => d.badge.BadgeGateways.Any(x => x.Gateway == GatewayDataRow.CNS(manager) || x.Gateway == GatewayDataRow.MCP(manager))).Select(
                                    d => d.badge)).ToList();
            return userBadgeCodes.Distinct().ToList();
        }

        /// <summary>
        /// Falls back to the first qualifying badge in the order GetEntities returns them, with no
        /// preference among badges.
        /// </summary>
        private BadgeInfo GetTrainingModeEntryBadgeFromOrganisation(Declaration trainingModeDeclaration)
        {
            var badgesWithGateways = GetBadgesAndGatewaysForTrainingMode(trainingModeDeclaration).ToList();
            if (!badgesWithGateways.Any())
            {
                Logger.Debug("Unable to find a badge within the organisation which is suitable for use with a training mode entry.");
                return null;
            }

            var badgeInfo = badgesWithGateways.First();
            Logger.Debug(x => x.Message(
                "Badge {0} has gateway {1} which will be used for a training mode entry", 
                badgeInfo.Badge.Role, 
                badgeInfo.Gateway.GatewayName));

            return badgeInfo;
        }

        /// <summary>
        /// Scans every badge known to the manager. Each badge is paired with its first CNS or MCP
        /// gateway, and badges with none are skipped. An empty result makes the organisation
        /// fallback return null.
        /// </summary>
        private static IEnumerable<BadgeInfo> GetBadgesAndGatewaysForTrainingMode(Declaration declaration)
        {
            var manager = declaration.PersistenceManager;

            Logger.Debug("Attempting to find a badge for the training mode entry from anywhere in the organisation.");

            var badgesWithGateways = new List<BadgeInfo>();
            var badges = manager.GetEntities<Badge>();
            foreach (var badge in badges)
            {
                var badgeInfo = new BadgeInfo();
                badgeInfo.Gateway =
                    badge.BadgeGateways.Where(x => x.Gateway == GatewayDataRow.CNS(manager) || x.Gateway == GatewayDataRow.MCP(manager)).Select(x => x.Gateway)
                        .FirstOrDefault();
                if (badgeInfo.Gateway.IsBusinessObjectNull())
                {
                    continue;
                }

                badgeInfo.Badge = badge;
                badgesWithGateways.Add(badgeInfo);
            }

            return badgesWithGateways;
        }

        /// <summary>
        /// Reuses the badge already on the cloned header, but only if one of its gateways is CNS or
        /// MCP. DefaultIfEmpty(null) followed by FirstOrDefault yields null when no gateway
        /// matches, and then the method falls through to return null.
        /// </summary>
        private BadgeInfo GetTrainingModeEntryBadgeFromDeclaration(Declaration trainingModeDeclaration)
        {
            var manager = trainingModeDeclaration.PersistenceManager;

            Logger.Debug("Attempting to get a training mode badge from the declaration");
            if (!trainingModeDeclaration.SadHeader.Badge.IsBusinessObjectNull())
            {
                var existingBadge = trainingModeDeclaration.SadHeader.Badge;

                var existingGateWay =
                    existingBadge.BadgeGateways.Where(
                        x => x.Gateway == GatewayDataRow.CNS(manager) || x.Gateway == GatewayDataRow.MCP(manager)).Select(x => x.Gateway)
                        .DefaultIfEmpty(null).FirstOrDefault();

                if (existingGateWay != null)
                {
                    Logger.Debug(x => x.Message("Badge {0} has gateway {1} which will be used for a training mode entry", existingBadge.Role, existingGateWay.GatewayName));
                    return new BadgeInfo { Badge = existingBadge, Gateway = existingGateWay };
                }
            }

            Logger.Debug("The declaration does not have a badge suitable for use with a training mode entry.");
            return null;
        }

        /// <summary>
        /// Gives the activity a default name. A workflow can still rename it.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "CreateTrainingModeDeclarationActivity";
        }

        /// <summary>
        /// Pairs a chosen badge with the CNS or MCP gateway that qualified it. The gateway's name
        /// later goes into the process URI.
        /// </summary>
        private sealed class BadgeInfo
        {
            public Badge Badge { get; set; }

            public Gateway Gateway { get; set; }
        }

        /// <summary>
        /// Runs during workflow validation rather than at execution, and reports an unset, unbound
        /// summary as error 5001.
        /// </summary>
        private class CreateTrainingModeDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateTrainingModeDeclarationActivity;
                if (activity == null)
                {
                    // The validator is only attached to this activity type, so any other object is
                    // rejected with an exception rather than reported as a validation error.
                    throw new InvalidOperationException(String.Format(Resources.InvalidActivityType, obj.GetType(), typeof(CreateTrainingModeDeclarationActivity)));
                }

                // check that all business rules are valid
                var errors = base.ValidateProperties(manager, obj);

                // An activity with no parent is not yet placed in a workflow, so the summary check
                // is skipped for it.
                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationSummary(CreateTrainingModeDeclarationActivity activity, ValidationErrorCollection errors)
            {
                // Check declaration summary property is not null
                if (activity.DeclarationBusinessObjectSummary == null && activity.GetBinding(DeclarationBusinessObjectSummaryProperty) == null)
                {
                    // The error is raised only when the property has neither a value nor a
                    // binding. Either one is enough to pass.
                    var name = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);
                    var error = new ValidationError(String.Format(Resources.PropertyMustBeBoundOrNotNull, name), 5001) { PropertyName = name };
                    errors.Add(error);
                }
            }
        }
    }
}
