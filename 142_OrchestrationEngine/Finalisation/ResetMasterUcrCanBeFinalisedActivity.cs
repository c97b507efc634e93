using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Finalisation
{
    public partial class ResetMasterUcrCanBeFinalisedActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty EntityProperty = DependencyProperty.Register(Utilities.GetMemberName<ResetMasterUcrCanBeFinalisedActivity>(x => x.Entity), typeof(BusinessObjectSummary), typeof(ResetMasterUcrCanBeFinalisedActivity));
        
        public BusinessObjectSummary Entity
        {
            get { return (BusinessObjectSummary)GetValue(EntityProperty); }
            set { SetValue(EntityProperty, value); }
        }

        public ResetMasterUcrCanBeFinalisedActivity()
        {
            InitializeComponent();
        }

        #region Activity Overrides

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(Entity, this.GetMemberName(x => x.Entity));

            Logger.DebugFormat("Activity is: {0}", Name);

            try
            {
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.DebugFormat("Getting {0} for Id: {1}", Entity.BusinessObjectType ,Entity.Id);

                var businessObject = Entity.GetBusinessObject(persistenceManager);

                if (businessObject is Consolidation)
                    ResetConsolidation(businessObject as Consolidation);
                else if (businessObject is Shipment)
                    ResetShipment(businessObject as Shipment);

            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }
            
            return ActivityExecutionStatus.Closed;
        }

        private void ResetShipment(Shipment shipment)
        {
            Logger.Debug("Getting Data Context");
            var db = DirectDataAccessFactory.Create();
            {
                Logger.DebugFormat("Setting CanCloseMucrBeSent on Shipment");
                db.Shipment(shipment.ShipmentID).CanCloseMucrBeSent(false).Update();

                Logger.Debug("Saving Changes");
                db.SaveChanges();
            }
        }

        private void ResetConsolidation( Consolidation consolidation)
        {
            Logger.Debug("Getting Data Context");
            var db = DirectDataAccessFactory.Create();
            {
                Logger.DebugFormat("Setting CanCloseMucrBeSent on Consolidation");
                db.Consolidation(consolidation.ConsolidationID).CanCloseMucrBeSent(false).Update();

                Logger.Debug("Saving Changes");
                db.SaveChanges();
            }
        }

        #endregion

        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "ResetMasterUcrCanBeFinalisedActivity";
        }

        #endregion
    }
}
