namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Linq;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
    using System.CodeDom;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Workflow.Runtime.DebugEngine;
    using CYRETIX.Sequoia.OrchestrationEngine.Common;

    public class ExposeConsignmentDetailsActivity : Activity
    {
        public ExposeConsignmentDetailsActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(InventoryQueryResponse, "InventoryQueryResponse");

            Logger.Debug("Looking for 'New' section from generated reposnse in message");

            NewShedResponseDetails = InventoryQueryResponse.Consignments.DefaultIfEmpty(null)
                .FirstOrDefault(x => x != null && x.FsaSection == FsaSection.New);
            
            return ActivityExecutionStatus.Closed;
        }

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        public static DependencyProperty InventoryQueryResponseProperty = DependencyProperty.Register(Utilities.GetMemberName<ExposeConsignmentDetailsActivity>(x => x.InventoryQueryResponse), typeof(InventoryQueryResponse), typeof(ExposeConsignmentDetailsActivity));

        public InventoryQueryResponse InventoryQueryResponse
        {
            get { return ((InventoryQueryResponse)(base.GetValue(ExposeConsignmentDetailsActivity.InventoryQueryResponseProperty))); }
            set { base.SetValue(ExposeConsignmentDetailsActivity.InventoryQueryResponseProperty, value); }
        }

        #region Public Properties

        private ResponseConsignment newShedResponseDetails;
        public ResponseConsignment NewShedResponseDetails
        {
            get { return newShedResponseDetails; }
            set { newShedResponseDetails = value; }
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// This method is required for Visual Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "ExposeConsignmentDetailsActivity";
        }
        #endregion
    }
}
