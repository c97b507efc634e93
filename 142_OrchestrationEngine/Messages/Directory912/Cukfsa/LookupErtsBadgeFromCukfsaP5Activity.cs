using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Activities.Rules;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    [ActivityValidator(typeof (LookupErtsBadgeFromCukfsaP5Activity.LookupErtsBadgeFromCukfsaP5ActivityValidator))]
    public class LookupErtsBadgeFromCukfsaP5Activity : Activity
    {
        [NonSerialized]
        static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Dependency properties

        public static readonly DependencyProperty InventoryQueryResponseProperty = DependencyProperty.Register(Utilities.GetMemberName<LookupErtsBadgeFromCukfsaP5Activity>(x => x.InventoryQueryResponse), typeof(InventoryQueryResponse), typeof(LookupErtsBadgeFromCukfsaP5Activity));

        #endregion

        #region Input and Output Properties

        public InventoryQueryResponse InventoryQueryResponse
        {
            get { return (InventoryQueryResponse) GetValue(InventoryQueryResponseProperty); }
            set { SetValue(InventoryQueryResponseProperty, value); }
        }

        #endregion

        #region Output properties

        bool badgeIsConfiguredOnSystem;

        public bool BadgeIsConfiguredOnSystem
        {
            get { return badgeIsConfiguredOnSystem; }
            private set { badgeIsConfiguredOnSystem = value; }
        }

        BusinessObjectSummary badgeSummary;

        public BusinessObjectSummary BadgeSummary
        {
            get { return badgeSummary; }
            private set { badgeSummary = value; }
        }

        #endregion

        private class LookupErtsBadgeFromCukfsaP5ActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                if (!(obj is LookupErtsBadgeFromCukfsaP5Activity activity))
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (LookupErtsBadgeFromCukfsaP5Activity)));

                var errors = base.ValidateProperties(manager, obj);

                // only validate when parented.
                if (activity.Parent != null)    {
                    CheckInventoryQueryResponse(activity, errors);
                }

                return errors;
            }

            static void CheckInventoryQueryResponse(LookupErtsBadgeFromCukfsaP5Activity activity, ValidationErrorCollection errors)
            {
                if (activity.InventoryQueryResponse == null && 
                    // do not validate since might be bound
                    activity.GetBinding(InventoryQueryResponseProperty) == null) {
                    
                    var propertyName = activity.GetMemberName<LookupErtsBadgeFromCukfsaP5Activity, InventoryQueryResponse>(x => x.InventoryQueryResponse);

                    var err = new ValidationError(
                        String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        5001,
                        false, // it's not a warning
                        propertyName);
                    errors.Add(err);
                }
            }
        }
    
        public LookupErtsBadgeFromCukfsaP5Activity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            CYRETIX.Common.Guard.Check.PropertyNotNull(InventoryQueryResponse, this.GetMemberName<LookupErtsBadgeFromCukfsaP5Activity, InventoryQueryResponse>(x => x.InventoryQueryResponse));

            BadgeIsConfiguredOnSystem = false;
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            var systemSection = InventoryQueryResponse.Consignments
                                                       .First(x => x.FsaSection == FsaSection.New);

            Logger.DebugFormat("Looking for an erts badge to use with shed = '{0}', airport = '{1}'",
                               systemSection.ShedCode, systemSection.LocationIataCode);

            var badgeResult = persistenceManager.GetEntities<Badge>(BadgeQueries.GetErtsBadgeByCodeAndLocationQuery(systemSection.ShedCode,
                                                                                                             systemSection.LocationIataCode));
            if (badgeResult.Count != 1) {
                Logger.DebugFormat("Unable to find a badge. List returned: {0} records", badgeResult.Count);
                return ActivityExecutionStatus.Closed;
            }

            Logger.DebugFormat("Found a badge with id: {0}", badgeResult[0].BadgeID);
            
            BadgeIsConfiguredOnSystem = true;

            BadgeSummary = BusinessObjectSummary.Create(badgeResult[0]);

            return ActivityExecutionStatus.Closed;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "LookupErtsBadgeFromCukfsaP5Activity";
        }
        #endregion
    }
}
