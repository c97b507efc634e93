/*
 * Windows Workflow activity that reads the action code from a bound EDIFACT D96B CONTRL response
 * and turns it into a fixed status text. It writes that text onto each NCTS movement, declaration
 * and arrival record whose summary is bound. Execute resolves the description first, and if there
 * is none it closes without loading or saving anything. Otherwise it loads every non-null
 * summary's business object through one persistence manager and assigns the text to that object's
 * status description. A single SaveChanges call at the end then persists the changes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Contrl;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    /// <summary>
    /// Sets NCTS movement, declaration and arrival status description based on a given control message response
    /// </summary>
    public class SetNctsStatusDescriptionsActivity : Activity
    {
        /// <summary>
        /// Logger category is the declaring type, found by reflection when the class is first
        /// initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registered as a dependency property so the workflow can bind the incoming message.
        /// GetStatusDescriptionFromControlMessage casts it to Contrl96BMessage, so any other
        /// message type throws an InvalidCastException there.
        /// </summary>
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register(Utilities.GetMemberName<SetNctsStatusDescriptionsActivity>(x => x.Message), typeof(EdiMessages.IEdiMessage), typeof(SetNctsStatusDescriptionsActivity));
        public EdiMessages.IEdiMessage Message
        {
            get { return ((EdiMessages.IEdiMessage)(base.GetValue(SetNctsStatusDescriptionsActivity.MessageProperty))); }
            set { base.SetValue(SetNctsStatusDescriptionsActivity.MessageProperty, value); }
        }

        /// <summary>
        /// Each of the three summaries is optional: when one is left null, Execute skips that
        /// record type entirely.
        /// </summary>
        public static readonly DependencyProperty NctsMovementSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetNctsStatusDescriptionsActivity>(x => x.NctsMovementSummary), typeof(BusinessObjectSummary), typeof(SetNctsStatusDescriptionsActivity));
        public BusinessObjectSummary NctsMovementSummary
        {
            get { return ((BusinessObjectSummary)(base.GetValue(SetNctsStatusDescriptionsActivity.NctsMovementSummaryProperty))); }
            set { base.SetValue(SetNctsStatusDescriptionsActivity.NctsMovementSummaryProperty, value); }
        }

        public static readonly DependencyProperty NctsDeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetNctsStatusDescriptionsActivity>(x => x.NctsDeclarationSummary), typeof(BusinessObjectSummary), typeof(SetNctsStatusDescriptionsActivity));
        public BusinessObjectSummary NctsDeclarationSummary
        {
            get { return ((BusinessObjectSummary)(base.GetValue(SetNctsStatusDescriptionsActivity.NctsDeclarationSummaryProperty))); }
            set { base.SetValue(SetNctsStatusDescriptionsActivity.NctsDeclarationSummaryProperty, value); }
        }

        public static readonly DependencyProperty NctsArrivalSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetNctsStatusDescriptionsActivity>(x => x.NctsArrivalSummary), typeof(BusinessObjectSummary), typeof(SetNctsStatusDescriptionsActivity));
        public BusinessObjectSummary NctsArrivalSummary
        {
            get { return ((BusinessObjectSummary)(base.GetValue(SetNctsStatusDescriptionsActivity.NctsArrivalSummaryProperty))); }
            set { base.SetValue(SetNctsStatusDescriptionsActivity.NctsArrivalSummaryProperty, value); }
        }

        public SetNctsStatusDescriptionsActivity()
        {
            this.InitializeComponent();
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // One manager is shared by all three loads, so the single SaveChanges below covers
            // every object that was changed.
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            var statusDescription = this.GetStatusDescriptionFromControlMessage();
            // Null means the action code was missing or unrecognised. Both cases were already
            // logged as warnings, so the activity simply completes.
            if (statusDescription == null)
                return ActivityExecutionStatus.Closed;

            if (this.NctsMovementSummary != null)
            {
                Logger.Debug(x => x.Message("About to update NCTS movement status description to: [{0}]", statusDescription));

                var nctsMovement = (NctsMovement)this.NctsMovementSummary.GetBusinessObject(persistenceManager);
                // The summary may resolve to a null business object; the assignment is skipped
                // then, rather than failing.
                if (!nctsMovement.IsBusinessObjectNull())
                    nctsMovement.NctsMovementStatusDescription = statusDescription;
            }

            if (this.NctsDeclarationSummary != null)
            {
                Logger.Debug(x => x.Message("About to update NCTS declaration status description to: [{0}]", statusDescription));

                var nctsDeclaration = (NctsDeclaration)this.NctsDeclarationSummary.GetBusinessObject(persistenceManager);
                if (!nctsDeclaration.IsBusinessObjectNull())
                    nctsDeclaration.NctsDeclarationStatusDescription = statusDescription;
            }

            if (this.NctsArrivalSummary != null)
            {
                Logger.Debug(x => x.Message("About to update NCTS arrival status description to: [{0}]", statusDescription));
                var nctsArrival = (NctsArrival)this.NctsArrivalSummary.GetBusinessObject(persistenceManager);
                if (!nctsArrival.IsBusinessObjectNull())
                    nctsArrival.NctsArrivalStatusDescription = statusDescription;
            }

            // Runs whenever a description was found, even if no summary was bound or no object was
            // resolved.
            persistenceManager.SaveChanges();

            return ActivityExecutionStatus.Closed;
        }

        private string GetStatusDescriptionFromControlMessage()
        {
            // Only the action code of the interchange response drives the result; nothing else in
            // the message is read.
            var controlMessageCode = ((Contrl96BMessage)this.Message).InterchangeResponse.ActionCode;

            // An empty code is treated the same as a null one.
            if (string.IsNullOrEmpty(controlMessageCode))
            {
                Logger.Warn(x => x.Message("Unable to determine NCTS Status description from control message as Action code is null"));
                return null;
            }

            return GetStatusDescriptionFromCode(controlMessageCode);
        }

        /// <summary>
        /// Maps a code to one of three fixed texts, comparing case-insensitively with the invariant
        /// culture. For example, "q06" matches Q06 and yields the system-error text, and Q03 yields
        /// the timeout text.
        /// </summary>
        private string GetStatusDescriptionFromCode(string controlMessageCode)
        {
            if (controlMessageCode.Equals("Q01", StringComparison.InvariantCultureIgnoreCase) || (controlMessageCode.Equals("Q06", StringComparison.InvariantCultureIgnoreCase)) || controlMessageCode.Equals("Q07", StringComparison.InvariantCultureIgnoreCase))
                return "NCTS System Error - Please retry";
            if (controlMessageCode.Equals("Q02", StringComparison.InvariantCultureIgnoreCase) || (controlMessageCode.Equals("Q03", StringComparison.InvariantCultureIgnoreCase)) || controlMessageCode.Equals("Q05", StringComparison.InvariantCultureIgnoreCase))
                return "NCTS System Timeout - Please send later";
            // Q04 is the only code that maps to the busy text.
            if (controlMessageCode.Equals("Q04", StringComparison.InvariantCultureIgnoreCase))
                return "NCTS System Busy - Please send later";

            // Any other code, such as Q08, is logged here and gives null, so Execute leaves every
            // status description unchanged.
            Logger.Warn(x => x.Message("Unable to determine NCTS Status description from control message with code: {0}", controlMessageCode));
            return null;
        }

        /// <summary>
        /// Sets only the activity's Name; the constructor calls it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "SetNctsStatusDescriptionsActivity";
        }
    }
}
