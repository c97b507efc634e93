/*
 * Workflow activity that applies an incoming response message to a stored declaration. Execute
 * first checks that GatewayName and DeclarationSummary are set, then loads the declaration through
 * a new persistence manager. It asks a message facade factory for a translator matching
 * SourceMessage, which writes the response into that entity. If the translator also exposes a
 * report response, it is kept in ReportResponse for later activities. Pending changes are then
 * saved through the same persistence manager.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using FensaFen.Persistence;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Translators;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    public class UpdateDeclarationFromResponseActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Dependency properties

        /// <summary>
        /// Inputs are dependency properties so the hosting workflow can bind values into them
        /// before Execute runs.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateDeclarationFromResponseActivity>(x => x.GatewayName),
                                        typeof (string), typeof (UpdateDeclarationFromResponseActivity));
        public string GatewayName
        {
            get { return (String) GetValue(GatewayNameProperty); }
            set { SetValue(GatewayNameProperty, value); }
        }

        public static DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateDeclarationFromResponseActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary),
            typeof(UpdateDeclarationFromResponseActivity));
        public BusinessObjectSummary DeclarationSummary
        {
            get { return ((BusinessObjectSummary)(base.GetValue(UpdateDeclarationFromResponseActivity.DeclarationSummaryProperty))); }
            set { base.SetValue(UpdateDeclarationFromResponseActivity.DeclarationSummaryProperty, value); }
        }

        public static DependencyProperty SourceMessageProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateDeclarationFromResponseActivity>(x => x.SourceMessage), typeof (IEdiMessage),
            typeof (UpdateDeclarationFromResponseActivity));
        public IEdiMessage SourceMessage
        {
            get { return ((IEdiMessage)(base.GetValue(UpdateDeclarationFromResponseActivity.SourceMessageProperty))); }
            set { base.SetValue(UpdateDeclarationFromResponseActivity.SourceMessageProperty, value); }
        }

        /// <summary>
        /// Plain output property, set only inside Execute; it is not a dependency property.
        /// </summary>
        public BusinessObjectSummary ReportResponse { get; private set; }
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public UpdateDeclarationFromResponseActivity()
        {
            // Gives the activity its fixed default name.
            InitializeComponent();
        }

        /// <summary>
        /// Main execution of the activity
        /// </summary>
        /// <param name="executionContext"></param>
        /// <returns></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Validate code contracts
            Check.PropertyNotNullString(GatewayName, this.GetMemberName(x => x.GatewayName));
            Check.PropertyNotNull(DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));

            // Create persistence manager and retrieve entity
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            // The cast yields null when the summary resolves to something other than a
            // Declaration, and the following check runs before any translation.
            var entity = DeclarationSummary.GetBusinessObject(persistenceManager) as Declaration;
            Check.ValidBusinessObject(entity);

            // Update base message with response message
            var factory = new MessageFacadeFactory();
            var facade = factory.Get(SourceMessage);
            // The translator changes the entity that persistenceManager loaded, so its edits are
            // what HasChanges detects further down.
            facade.Translate(GatewayName, entity);

            // Capture the report response so that it can be logged via the logging activity
            var reportReponse = facade as ICusresReportMessageTranslator;
            // Both tests matter: the facade may not implement the report interface, and one that
            // does may still have no report for this message, in which case ReportResponse is left
            // unchanged.
            if (reportReponse != null && reportReponse.ReportResponse != null)
                ReportResponse = reportReponse.ReportResponse;

            // Save changes to entity
            if (persistenceManager.HasChanges())
            {
                Logger.Info("PersistenceManager has changes - saving.");
                persistenceManager.SaveChanges();
            }

            // All work is synchronous, so the activity closes at once without scheduling children
            // or waiting for events.
            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "UpdateDeclarationFromResponseActivity";
        }
    }
}
