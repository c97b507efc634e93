using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job {
    public class GetBadgeForMucrClosureActivity : Activity {

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string badgeCode;

        public string BadgeCode
        {
            get
            {
                return this.badgeCode;
            }
            private set
            {
                this.badgeCode = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string gatewayName;

        public string GatewayName
        {
            get
            {
                return this.gatewayName;
            }
            private set
            {
                this.gatewayName = value;
            }
        }

        public GetBadgeForMucrClosureActivity() {
            InitializeComponent();
        }

        /// <summary>
        /// Loads and executes the Activity
        /// </summary>
        /// <param name="executionContext">The IServiceProvider used to access Runtime Services.</param>
        /// <returns>A <see cref="ActivityExecutionStatus"/> value that represents the execution status of the Activity.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            try {
                Logger.Debug("About to create persistence manager connection");
                var pm = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get job header business object");

                var badgeQuery = BadgeQueries.GetBadgesByProcess("AssociationMessaging");
                var badges = pm.GetEntities<Badge>(badgeQuery);

                if (!badges.Any())
                    throw new InvalidOperationException("No badge code available for closure message");

                Logger.Debug(x => x.Message("Retrieved badges {0}", new[] { badges.Select(badge => badge.Role + badge.UnLocation.ChiefCode).Aggregate((a, b) => string.Concat("[", a, "]", ", ", "[", b, "]")) }));

                var badgeToUse = badges.First();

                Logger.Debug(x => x.Message("Using badge {0} for closure message", new[] { badgeToUse }));

                this.BadgeCode = string.Concat(badgeToUse.Role, badgeToUse.UnLocation.ChiefCode);

                Logger.Debug("About to get gateway to use from configured badges");
                var gateway = badgeToUse.BadgeGateways[0].Gateway;
                if (gateway.IsBusinessObjectNull())
                    throw new InvalidOperationException("Unable to determine Gateway");

                Logger.DebugFormat("Using Gateway: {0}", gateway.GatewayName);
                if (String.IsNullOrEmpty(BadgeCode))
                    throw new InvalidOperationException("Unable to determine Badge");

                GatewayName = gateway.GatewayName;
            }
            catch (Exception e) {
                Logger.Error("Unexpected error occurred {0}", e);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent() {
            this.Name = "GetBadgeForMucrClosureActivity";
        }
    }
}
