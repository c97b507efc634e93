/*
 * Updates an import declaration's ICS code when a UKCINV DEC message reports a code from the
 * cleared list. Execute loads the declaration named by DeclarationSummary and returns early for
 * exports. It then reads the ICS code from the message group whose DUCR part number matches the
 * declaration's SAD header. Only a code in the cleared list is sent to the declaration service.
 * Every path ends with the activity Closed, and both dependency properties must be bound before
 * Execute runs.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Workflow.ComponentModel;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using BusinessObjectModel;
    using BusinessObjectModel.Factory;
    using EdiMessages;
    using EdiMessages.Edifact.Directory00A.Ukcinv;
    using PostSharp.Aspects;
    using Server.Client;
    using Server.Client.DeclarationService;

    public class UpdateImportDeclarationWithClearedIcsCodeActivity : Activity
    {
        /// <summary>
        /// ICS codes that count as clearance. Any other code, including a missing one, leaves the
        /// declaration unchanged.
        /// </summary>
        readonly string[] m_ClearedIcsCodes = new[] { "01", "03", "04", "13", "15", "21", "23", "33", "43" };

		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registered under the property's own member name, taken from a lambda, so workflow
        /// bindings follow the property if it is renamed.
        /// </summary>
        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateImportDeclarationWithClearedIcsCodeActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(UpdateImportDeclarationWithClearedIcsCodeActivity));

        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        public static DependencyProperty SourceMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateImportDeclarationWithClearedIcsCodeActivity>(x => x.SourceMessage), typeof(IEdiMessage), typeof(UpdateImportDeclarationWithClearedIcsCodeActivity));

        public IEdiMessage SourceMessage
        {
            get { return (IEdiMessage)GetValue(SourceMessageProperty); }
            set { SetValue(SourceMessageProperty, value); }
        }
 
        public UpdateImportDeclarationWithClearedIcsCodeActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {       
            // Both inputs are checked before a persistence manager is created or anything is
            // fetched.
            Check.PropertyNotNull(DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));
            Check.PropertyNotNull(SourceMessage, this.GetMemberName(x => x.SourceMessage));
            
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();
            Declaration declaration;
            string icsCode;

            Logger.DebugFormat("Fetching Declaration object for id: {0}", DeclarationSummary.Id);
            // The "as" cast gives null when the summary resolves to something other than a
            // Declaration, and the next check covers that case.
            declaration = DeclarationSummary.GetBusinessObject(manager) as Declaration;
            Check.ValidBusinessObject(declaration);

            // we can ignore Export messages - exports are of no interest
            if (declaration.DeclarationType.IsExport)
            {
                Logger.Debug(x => x.Message("Received UkcInvDec message was not related to an import declaration"));
                return ActivityExecutionStatus.Closed;
            }
                 
            // The declaration's DUCR part number picks which group of the message supplies the ICS
            // code.
            icsCode = GetIcsCodeFromMessageActivity(SourceMessage, declaration.SadHeader.DeclartionUcrPartNumber);
            if (string.IsNullOrEmpty(icsCode))
            {
                Logger.Debug(x => x.Message("No ICS code found in message"));
                return ActivityExecutionStatus.Closed;
            }

            // Matching is exact and ordinal, so "1" or " 01" does not count as cleared.
            if (!m_ClearedIcsCodes.Contains(icsCode))
            {
                Logger.Debug(x => x.Message("ICS Code: [{0}] does not indicate clearance. Declaration with ID: [{1}] will not be updated.", icsCode, declaration.DeclarationID));
                return ActivityExecutionStatus.Closed;
            }

            // The service client comes from the workflow runtime's services, so the host must
            // register an IServiceClientFactory.
            var serviceFactory = executionContext.GetService<IServiceClientFactory>();
            var serviceClient = serviceFactory.GetServiceClient<IDeclarationServiceClient>();
            Logger.Debug(x => x.Message("Updating declaration with ID: [{0}] with ICS code: [{1}]", declaration.DeclarationID, icsCode));

            // The update is keyed by UCR and part number, not by DeclarationID.
            serviceClient.UpdateDeclarationIcsCode(declaration.SadHeader.DeclarationUcr,
                                                   declaration.SadHeader.DeclartionUcrPartNumber,
                                                   icsCode);
            return ActivityExecutionStatus.Closed;
        }

        [Log]
        private string GetIcsCodeFromMessageActivity(IEdiMessage sourceMessage, string declarationUcrPartNumber)
        {
            Logger.Debug(x => x.Message("Checking that message type is a UkcinvDec"));
            // Any message type other than UkcinvDecMessage becomes null here and is caught by the
            // type check on the next line.
            var ukcinvDecMessage = sourceMessage  as UkcinvDecMessage;
            Check.CorrectMessageType<UkcinvDecMessage>(ukcinvDecMessage);
      
            Logger.Debug(x => x.Message("About to look for ICS code in UkcinvDec message"));

            var segment = GetMatchingSegmentFromMessage(ukcinvDecMessage, declarationUcrPartNumber);

            // Null when no group matched or the matched group has no GEI ICS segment. Execute then
            // treats this as "no ICS code".
            var icsCode = segment != null && segment.GeiIcsSegment != null ? segment.GeiIcsSegment.Ics : null;
            return icsCode;
        }

        /// <summary>
        /// Returns the first group that matches in message order, or null if none does. With no
        /// part number, the first group with an empty or one-character part number wins. Otherwise,
        /// a group's part number with its last character removed must equal the trimmed declaration
        /// part number.
        /// </summary>
        private UkcinvDecGroupOneSegment GetMatchingSegmentFromMessage(UkcinvDecMessage ukcinvDecMessage, string partNumber)
        {
            UkcinvDecGroupOneSegment matchingSegment = default(UkcinvDecGroupOneSegment);

            Logger.DebugFormat("Passed part number is {0}", partNumber);

            IEnumerable<UkcinvDecGroupOneSegment> segments = ukcinvDecMessage.LocGroupOneSegmentCollection.Select(segment => segment);
            foreach (UkcinvDecGroupOneSegment segment in segments)
            {
                if (string.IsNullOrEmpty(partNumber))
                {
                    Logger.Debug("No DUCR Part No. Need to find relevant segment");
                    // A part number of a single character, such as "A", counts as having no part
                    // number.
                    if (string.IsNullOrEmpty(segment.RffDeclarationUcrSegment.PartNumber) || segment.RffDeclarationUcrSegment.PartNumber.Length < 2)
                    {
                        Logger.Debug("Found a segment with no part number");
                        matchingSegment = segment;
                        break;
                    }
                }
                else
                {
                    Logger.Debug("We have a part number, so we should be using the segment where the DUCR part number matches");
                    // Example: a segment part number "123A" becomes "123" after the last character
                    // is dropped, so it matches a declaration part number of "123" or " 123 ". A
                    // one-character segment part number is never compared.
                    if (!string.IsNullOrEmpty(segment.RffDeclarationUcrSegment.PartNumber) &&
                        segment.RffDeclarationUcrSegment.PartNumber.Length > 1 &&
                        segment.RffDeclarationUcrSegment.PartNumber.Substring(0, segment.RffDeclarationUcrSegment.PartNumber.Length - 1) == partNumber.Trim())
                    {
                        matchingSegment = segment;
                        break;
                    }
                }
            }

            return matchingSegment;
        }

        /// <summary>
        /// Gives the activity its fixed name within the workflow.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "UpdateImportDeclarationWithClearedIcsCodeActivity";
        }
    }
}
